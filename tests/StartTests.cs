/*
 * Runs the program's non-public static Main by reflection on the shared UI thread while a
 * responder clicks one button in each modal dialog, then checks which dialogs appeared and which
 * settings were stored. Both tests clear the stored settings first. One test declines the samples
 * and closes the license wizard. The other accepts and checks that the sample file was copied and
 * that its folder was stored as LastPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.License.Wizard;
using Xunit;

namespace Jalvinor.TRM.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartOffersSamplesThenLicenseWizardRefusesAndEndsWithoutMainWindow()
		{
			TestEnv.Reset();
			List<string> seen = new List<string>();
			Ui.Run(() =>
			{
				using (Modal.Answer(form =>
				{
					// Type names are recorded in the order the dialogs appeared, so seen[0] is the
					// first dialog Main showed.
					seen.Add(form.GetType().Name);
					Modal.Click(form, form is TRMLicenseWizardForm ? "Close" : "No");
					return true;
				}))
				{
					typeof(MainForm).Assembly.GetType("Jalvinor.TRM.Program")
						.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
				}
			});

			Assert.Equal("MessageBoxForm", seen[0]);
			Assert.Equal("TRMLicenseWizardForm", seen[1]);
			Assert.DoesNotContain("MainForm", seen);
			Assert.NotEqual("", SettingsBase.GetItem("Samples Version Copied"));
		}

		[Fact]
		public void FirstStartYesCopiesSampleDataAndStoresItAsLastPath()
		{
			TestEnv.Reset();
			// Program.Main copies "Sample Data" from beside the running executable, here the test host.
			string source = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Sample Data");
			string target = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Jalvinor Sample Data");
			string sample = Path.Combine("Sample Job.job", "Site A_Site B.rte", "Cable 1.cbl", "Cable 1.atd");
			Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(source, sample)));
			// One sample file taken from the test output folder is enough to give Main something
			// to copy.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample Data", sample), Path.Combine(source, sample), true);
			try
			{
				Ui.Run(() =>
				{
					using (Modal.Answer(form =>
					{
						Modal.Click(form, form is TRMLicenseWizardForm ? "Close" : form.Text == "Browse For Folder" ? "OK" : "Yes");
						return true;
					}))
					{
						typeof(MainForm).Assembly.GetType("Jalvinor.TRM.Program")
							.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
					}
				});
			}
			finally
			{
				// Deleted in finally, so the copied source is removed even when the run throws.
				Directory.Delete(source, true);
			}

			Assert.Equal(target + Path.DirectorySeparatorChar, SettingsBase.GetItem("LastPath"));
			Assert.True(File.Exists(Path.Combine(target, sample)));
		}
	}
}
