/*
 * Runs the Ofl2Go conversion end to end. It builds a results tree of job and cable folders holding
 * SOR traces, opens the converter from the main window, checks one cable, fills the destination
 * fields from a browsed cable folder, and converts. The dialog callback drives everything while
 * the form is open and records field values and messages. Assertions run afterwards on those
 * records and on the written trace files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Jalvinor.CF.OTDR.Logic;
using Xunit;

namespace Jalvinor.TRM.Tests
{
	public class Ofl2GoTests
	{
		[Fact]
		public void Ofl2GoListsCablesFillsFieldsAndConvertsWithStamps()
		{
			string dir = TestEnv.Reset();
			string source = Path.Combine(dir, "usb", "RESULTS", "TRACES", "JOB1", "C1_A_B");
			// Cable C1 holds two readable traces plus an empty bad.sor that the conversion
			// reports.
			SorTestFiles.Write(Path.Combine(source, "01_1550.sor"), "x", 9, "", "", "");
			SorTestFiles.Write(Path.Combine(source, "X_02_1550.sor"), "x", 9, "", "", "");
			File.WriteAllText(Path.Combine(source, "bad.sor"), "");
			// C2 has no traces but is still listed as a cable.
			Directory.CreateDirectory(Path.Combine(dir, "usb", "RESULTS", "TRACES", "JOB1", "C2_A_B"));
			// Another cable whose name starts with the checked one's: its traces are not converted.
			SorTestFiles.Write(Path.Combine(dir, "usb", "RESULTS", "TRACES", "JOB1", "C10_A_B", "05_1550.sor"), "x", 9, "", "", "");
			string output = Path.Combine(dir, "out");
			string cable = Path.Combine(output, "Job X.job", "E1_E2.rte", "Cab.cbl");
			Directory.CreateDirectory(cable);
			Properties.Settings.Default.ImportFolder = Path.Combine(dir, "usb");
			Properties.Settings.Default.OutputFolder = cable;

			List<string> messages = new List<string>();
			string[] items = null;
			string checkedCable = null, job = null, end1 = null, end2 = null, cableName = null, outputText = null;
			bool refused = false, accepted = false;
			Ui.Run(() =>
			{
				MainForm main = TestEnv.NewMainForm();
				try
				{
					using (Modal.Answer(form =>
					{
						Ofl2GoForm ofl = form as Ofl2GoForm;
						// The folder browser is accepted with OK.
						if (form.Text == "Browse For Folder")
						{
							Modal.Click(form, "OK");
							return true;
						}
						if (ofl == null)
						{
							messages.Add(Modal.Text(form));
							// The first message, about bad.sor, is answered Yes; later ones are
							// acknowledged with OK.
							Modal.Click(form, messages.Count == 1 ? "Yes" : "OK");
							return true;
						}
						UltraListView list = Priv.Get<UltraListView>(ofl, "chkFileSelection");
						items = list.Items.Select(i => i.Text).OrderBy(t => t).ToArray();
						// Checking only C1 puts its name into txtCable.
						list.Items.First(i => i.Text == "C1").CheckState = CheckState.Checked;
						checkedCable = Priv.Get<TextBox>(ofl, "txtCable").Text;

						// Browsing splits Job X.job/E1_E2.rte/Cab.cbl into job Job X, ends E1 and
						// E2 and cable Cab, and sets the output text to the folder holding the
						// job.
						Priv.Get<Button>(ofl, "btnSelectDestinationFolder").PerformClick();
						job = Priv.Get<TextBox>(ofl, "txtJob").Text;
						end1 = Priv.Get<TextBox>(ofl, "txtEnd1").Text;
						end2 = Priv.Get<TextBox>(ofl, "txtEnd2").Text;
						cableName = Priv.Get<TextBox>(ofl, "txtCable").Text;
						outputText = Priv.Get<TextBox>(ofl, "txtOutputFolder").Text;

						TextBox txtJob = Priv.Get<TextBox>(ofl, "txtJob");
						KeyPressEventArgs bad = new KeyPressEventArgs('*'), good = new KeyPressEventArgs('k');
						// '*' must be refused in the job name and 'k' let through, as read from
						// each event's Handled flag.
						Priv.Call(txtJob, "OnKeyPress", bad);
						Priv.Call(txtJob, "OnKeyPress", good);
						refused = bad.Handled;
						accepted = !good.Handled;

						Priv.Get<Button>(ofl, "btnConvert").PerformClick();
						ofl.Close();
						return true;
					}))
					{
						Priv.Get<ToolStripMenuItem>(main, "ofl2GoToolStripMenuItem").PerformClick();
					}
				}
				finally
				{
					main.Dispose();
				}
			});

			// Sorting by text puts C10 before C2.
			Assert.Equal(new[] { "C1", "C10", "C2" }, items);
			Assert.Equal("C1", checkedCable);
			Assert.Equal(new[] { "Job X", "E1", "E2", "Cab" }, new[] { job, end1, end2, cableName });
			Assert.Equal(output, outputText);
			Assert.True(refused);
			Assert.True(accepted);
			Assert.Equal(2, messages.Count);
			Assert.Contains("bad.sor", messages[0]);

			// Expects the two outputs, fibers 1 and 2, named E1-E2-Cab_00N_1550.sor and each
			// stamped with the typed job, cable and ends.
			for (uint fiber = 1; fiber <= 2; fiber++)
			{
				CTrace trace = Trace_Net.General.OpenFile(Path.Combine(cable, "E1-E2-Cab_00" + fiber + "_1550.sor"), true);
				Assert.Equal(new object[] { "Job X", "Cab", "E1", "E2", fiber, 0 },
					new object[] { trace.JobSite, trace.CableID, trace.EndOneSite, trace.EndTwoSite, trace.FiberNumber, trace.ResultsDirectionIdx });
			}
			// Exactly two files means neither C10's trace nor bad.sor was converted.
			Assert.Equal(2, Directory.GetFiles(cable).Length);
		}
	}
}
