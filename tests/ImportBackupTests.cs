using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Jalvinor.CF.Settings;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.DataDownload.Wizard;
using Jalvinor.TRM.DataSelection;
using Jalvinor.TRM.Properties;
using Xunit;

namespace Jalvinor.TRM.Tests
{
	/// <summary>
	/// File menu: import from a tester, backup, restore and export of jobs. Backups go to
	/// "My Documents/TRM Backups" (under Mono: $HOME/TRM Backups); the tests remove what they add there.
	/// </summary>
	public class ImportBackupTests
	{
		/// <summary>
		/// The program writes backups here, outside the test root. Each test notes which archives
		/// were present beforehand and removes only the ones added after.
		/// </summary>
		private static readonly string mBackups = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TRM Backups");

		/// <summary>Makes folder/name.job/A_B.rte/C1.cbl holding one trace; returns the job folder.</summary>
		private static string MakeJob(string folder, string name)
		{
			string job = Path.Combine(folder, name + ".job");
			// This is a job folder, a route (.rte) folder and a cable (.cbl) folder around one
			// trace. The assertions below look for this exact path under the destination.
			SorTestFiles.Write(Path.Combine(job, "A_B.rte", "C1.cbl", "A-B-C1_001_1550.sor"));
			return job;
		}

		/// <summary>A fresh settings store and a results folder with the given jobs, stored as LastPath.</summary>
		private static string Setup(out string results, params string[] jobs)
		{
			string root = TestEnv.Reset();
			results = Path.Combine(root, "results");
			Directory.CreateDirectory(results);
			foreach (string job in jobs)
				MakeJob(results, job);
			// The import wizard fills "Copy into" from this value. The test expects it back
			// without the trailing backslash.
			SettingsStore.Set("LastPath", results + "\\");
			return root;
		}

		/// <summary>Opens MainForm, clicks the File menu item while handler answers the dialogs, and closes it.</summary>
		private static void Menu(string item, Func<MainForm, Form, bool> handler)
		{
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				try
				{
					// The handler returns false for a form it does not expect. The answer stays
					// installed only while the click and the pump run.
					using (Modal.Answer(f => handler(form, f)))
					{
						Priv.Get<ToolStripMenuItem>(form, item).PerformClick();
						// Lets dialogs opened after the click come up and be answered before the
						// answer is removed.
						Ui.Pump(200);
					}
				}
				finally
				{
					// The form is disposed even when the click throws, so the next MainForm does
					// not meet a leftover window.
					form.Dispose();
				}
			});
		}

		private static List<string> Entries(string archive)
		{
			using (ZipFile zip = ZipFile.Read(archive))
				return zip.Entries.Select(e => e.FileName).ToList();
		}

		private static string[] Archives()
		{
			// Directory.GetFiles throws on a missing folder, and before any backup the folder may
			// not exist.
			return Directory.Exists(mBackups) ? Directory.GetFiles(mBackups, "*.afz") : new string[0];
		}

		private static void RemoveArchives(string[] keep)
		{
			foreach (string archive in Archives().Except(keep))
				File.Delete(archive);
			// The folder is deleted only when nothing is left in it, so archives kept from before
			// hold it in place.
			if (Directory.Exists(mBackups) && Directory.GetFileSystemEntries(mBackups).Length == 0)
				Directory.Delete(mBackups);
		}

		[Fact]
		public void ImportCopiesCheckedJobsAndTracesFromTesterDriveAndOpensExplorerOnFirstJob()
		{
			string results;
			string root = Setup(out results);
			string media = Path.Combine(root, "media");
			// Each folder under UsbMountFolder is taken as a drive. Only this one holds tester
			// results; the empty "USB STICK" beside it must add nothing to the list.
			string tester = Path.Combine(media, "TESTER", "RESULTS", "TRACES");
			MakeJob(tester, "Job A");
			MakeJob(tester, "Job B");
			SorTestFiles.Write(Path.Combine(tester, "loose_001_1550.sor"));
			Directory.CreateDirectory(Path.Combine(media, "USB STICK"));
			SettingsStore.Set("UsbMountFolder", media);
			List<string> listed = null;
			string destination = null, explorerAt = null, refusal = null;

			Menu("importDataToolStripMenuItem", (form, f) =>
			{
				if (f is DataDownloadWizardForm)
				{
					CheckedListBox list = Modal.All<CheckedListBox>(f).Single();
					listed = list.Items.Cast<string>().ToList();
					for (int i = 0; i < list.Items.Count; i++)
						list.SetItemChecked(i, true);
					// An empty "Copy into" is refused; the wizard stays open.
					TextBox into = Modal.All<TextBox>(f).Single();
					destination = into.Text;
					into.Text = "";
					Modal.Click(f, "Import");
					into.Text = destination;
					Modal.Click(f, "Import");
					return true;
				}
				if (f.GetType().Name == "MessageBoxForm")
				{
					refusal = Modal.Text(f);
					Modal.Click(f, "OK");
					return true;
				}
				ResultsExplorer explorer = f as ResultsExplorer;
				if (explorer == null) return false;
				explorerAt = explorer.Results.ActiveItem.Filename;
				Modal.Click(explorer, "Cancel");
				return true;
			});

			// Job folders are listed first, then loose traces.
			Assert.Equal(new[] { "Job A.job", "Job B.job", "loose_001_1550.sor" }, listed);
			Assert.Equal(results, destination);
			Assert.Contains("folder to copy the results into", refusal);
			Assert.True(File.Exists(Path.Combine(results, "Job A.job", "A_B.rte", "C1.cbl", "A-B-C1_001_1550.sor")));
			Assert.True(File.Exists(Path.Combine(results, "Job B.job", "A_B.rte", "C1.cbl", "A-B-C1_001_1550.sor")));
			Assert.True(File.Exists(Path.Combine(results, "loose_001_1550.sor")));
			// After the import, LastPath moves to the first job copied, and the explorer opens on
			// that job.
			Assert.Equal(Path.Combine(results, "Job A.job"), SettingsBase.GetItem("LastPath"));
			Assert.Equal(Path.Combine(results, "Job A.job"), explorerAt);
		}

		[Fact]
		public void BackupZipsCheckedJobsWithDescriptionAndCancelOnProgressStopsIt()
		{
			string results;
			Setup(out results, "Job A", "Job B", "Job C");
			string[] before = Archives();
			try
			{
				foreach (string[] jobs in new[] { new[] { "Job A", "Job B" }, new[] { "Job C" } })
				{
					// The second pass, with Job C alone, is cancelled as soon as the progress
					// window shows.
					bool cancel = jobs[0] == "Job C";
					Menu("backupDataToolStripMenuItem", (form, f) =>
					{
						ResultsExplorer explorer = f as ResultsExplorer;
						if (explorer != null)
						{
							foreach (string job in jobs)
								Modal.Node(explorer.Results.Tree.Nodes, Path.Combine(results, job + ".job")).Checked = true;
							Modal.Click(explorer, "Select");
							return true;
						}
						if (!(f is GetDescription)) return false;
						Modal.All<TextBox>(f).Single().Text = "weekly";
						// This is read from the form before OK is clicked, so the Shown handler is
						// attached before the progress window opens.
						Zip_Progress progress = Priv.Get<Zip_Progress>(form, "zp");
						if (cancel)
							progress.Shown += delegate { Priv.Get<Button>(progress, "btnCancel").PerformClick(); };
						Modal.Click(f, "OK");
						return true;
					});
				}

				// A ticked job that is gone when the backup starts: the failure is shown and no archive is left.
				string failure = null;
				Menu("backupDataToolStripMenuItem", (form, f) =>
				{
					ResultsExplorer explorer = f as ResultsExplorer;
					if (explorer != null)
					{
						Modal.Node(explorer.Results.Tree.Nodes, Path.Combine(results, "Job C.job")).Checked = true;
						Modal.Click(explorer, "Select");
						return true;
					}
					// The job vanishes between selection and zipping. The OK below answers both
					// the description box and the error box.
					if (f is GetDescription)
						Directory.Delete(Path.Combine(results, "Job C.job"), true);
					else
						failure = Modal.Text(f);
					Modal.Click(f, "OK");
					return true;
				});
				Assert.Contains("Job C.job", failure);

				// Of the three backups, only the first may leave an archive; the cancelled one and
				// the failed one leave none.
				string archive = Archives().Except(before).Single();
				Assert.EndsWith("_Backup.afz", archive);
				using (ZipFile zip = ZipFile.Read(archive))
					Assert.EndsWith(") weekly", zip.Comment);
				List<string> entries = Entries(archive);
				Assert.Contains("Job A.job/A_B.rte/C1.cbl/A-B-C1_001_1550.sor", entries);
				Assert.Contains("Job B.job/A_B.rte/C1.cbl/A-B-C1_001_1550.sor", entries);
				Assert.DoesNotContain(entries, e => e.StartsWith("Job C"));
			}
			finally
			{
				RemoveArchives(before);
			}
		}

		[Fact]
		public void RestoreWarnsWithoutBackupsThenRestoresAllOrTheCheckedEntries()
		{
			string results;
			string root = Setup(out results, "Job A", "Job A2", "Job B");
			string all = Path.Combine(root, "all"), some = Path.Combine(root, "some");
			Directory.CreateDirectory(all);
			Directory.CreateDirectory(some);
			string[] before = Archives();
			// The first restore expects the no-backups warning, so the backup folder must start
			// without archives.
			Assert.True(before.Length == 0, "The backup folder " + mBackups + " must hold no archives: run the tests with HOME set to a temporary folder.");
			try
			{
				string warning = null;
				Menu("restoreDataToolStripMenuItem", (form, f) =>
				{
					warning = Modal.Text(f);
					Modal.Click(f, "OK");
					return true;
				});
				Assert.Equal(Resources.NoBackupsMessage, warning);

				Directory.CreateDirectory(mBackups);
				string archive = Path.Combine(mBackups, "20200102_010101_Backup.afz");
				string older = Path.Combine(mBackups, "20200101_010101_Backup.afz");
				foreach (string name in new[] { older, archive })
				{
					using (ZipFile zip = new ZipFile())
					{
						zip.AddDirectory(Path.Combine(results, "Job A.job"), "Job A.job");
						zip.AddDirectory(Path.Combine(results, "Job A2.job"), "Job A2.job");
						zip.AddDirectory(Path.Combine(results, "Job B.job"), "Job B.job");
						// Each comment equals its file name, so the names shown by the dialog can
						// be compared with file names.
						zip.Comment = Path.GetFileName(name);
						zip.Save(name);
					}
				}
				// Both the name and the write time now put "archive" before "older", which is the
				// order asserted below.
				File.SetLastWriteTime(older, DateTime.Now.AddDays(-1));

				// Restore all: the whole archive goes into the folder picked, seeded with the folder above the
				// last job (no restore yet).
				List<string> shown = null;
				// With no LastRestoration stored yet, the folder above this job, "all", is
				// proposed.
				SettingsStore.Set("LastPath", Path.Combine(all, "Second Visit.job"));
				Menu("restoreDataToolStripMenuItem", (form, f) =>
				{
					if (f is RestoreData)
					{
						shown = Modal.All<ListView>(f).Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
						// The dialog's only check box restores the whole archive.
						Modal.All<CheckBox>(f).Single().Checked = true;
						Modal.Click(f, "OK");
						return true;
					}
					if (!(f.Text == "Browse For Folder")) return false;
					Modal.Click(f, "OK");
					return true;
				});
				Assert.Equal(new[] { Path.GetFileName(archive), Path.GetFileName(older) }, shown);
				Assert.True(File.Exists(Path.Combine(all, "Job A.job", "A_B.rte", "C1.cbl", "A-B-C1_001_1550.sor")));
				Assert.True(File.Exists(Path.Combine(all, "Job B.job", "A_B.rte", "C1.cbl", "A-B-C1_001_1550.sor")));

				// Restore all into a folder where a file stands in a job folder's place: the failure is shown.
				string taken = Path.Combine(root, "taken");
				Directory.CreateDirectory(taken);
				// This file has the name of a job folder, so extracting "Job A.job/" into this
				// folder has to fail.
				File.WriteAllText(Path.Combine(taken, "Job A.job"), "");
				// Points the folder picker, which is just OK'd here, at "taken".
				SettingsStore.Set("LastRestoration", taken);
				List<string> errors = new List<string>();
				Menu("restoreDataToolStripMenuItem", (form, f) =>
				{
					if (f is RestoreData)
						Modal.All<CheckBox>(f).Single().Checked = true;
					else if (f.Text != "Browse For Folder")
						errors.Add(Modal.Text(f));
					Modal.Click(f, "OK");
					return true;
				});
				Assert.Contains(errors, e => e.Contains("Job A.job"));

				// Files list: checking "Job B.job/" checks every entry under it; OK extracts the checked ones.
				string proposed = null;
				// Cleared, so the proposal falls back to the folder above LastPath, which is "all"
				// (asserted below).
				SettingsStore.Set("LastRestoration", "");
				Menu("restoreDataToolStripMenuItem", (form, f) =>
				{
					if (f is RestoreData)
					{
						Modal.Click(f, "OK");
						return true;
					}
					if (!(f is DataRestoration)) return false;
					Priv.Get<CheckBox>(f, "chkJobsOnly").Checked = false;
					CheckedListBox list = Modal.All<CheckedListBox>(f).Single();
					for (int i = 0; i < list.Items.Count; i++)
						list.SetItemChecked(i, false);
					// AddDirectory stores a folder entry with a trailing slash. Checking that
					// entry is what cascades to the files under it.
					int job = list.Items.IndexOf("Job B.job/");
					list.SetItemChecked(job, true);
					list.SelectedIndex = job;
					Assert.Equal(list.Items.Cast<string>().Where(s => s.StartsWith("Job B.job/")), list.CheckedItems.Cast<string>());
					proposed = Priv.Get<TextBox>(f, "txtPath").Text;
					Priv.Get<TextBox>(f, "txtPath").Text = some;
					Modal.Click(f, "OK");
					// OK extracts but leaves the dialog open; Cancel closes it.
					Modal.Click(f, "Cancel");
					return true;
				});
				Assert.True(File.Exists(Path.Combine(some, "Job B.job", "A_B.rte", "C1.cbl", "A-B-C1_001_1550.sor")));
				Assert.False(Directory.Exists(Path.Combine(some, "Job A.job")));
				Assert.Equal(all, proposed);
				Assert.Equal(some, SettingsBase.GetItem("LastRestoration"));

				// Jobs only: the ticked job's entries alone, not those of a job whose name starts with it; a
				// destination that is a file is reported.
				string jobs = Path.Combine(root, "jobs"), file = Path.Combine(root, "file");
				Directory.CreateDirectory(jobs);
				File.WriteAllText(file, "");
				errors.Clear();
				Menu("restoreDataToolStripMenuItem", (form, f) =>
				{
					if (!(f is DataRestoration))
					{
						if (!(f is RestoreData)) errors.Add(Modal.Text(f));
						Modal.Click(f, "OK");
						return true;
					}
					CheckedListBox list = Modal.All<CheckedListBox>(f).Single();
					for (int i = 0; i < list.Items.Count; i++)
						list.SetItemChecked(i, false);
					// Job B is highlighted but Job A is ticked. Only the tick counts.
					list.SelectedIndex = list.Items.IndexOf("Job B");
					list.SetItemChecked(list.Items.IndexOf("Job A"), true);
					TextBox path = Priv.Get<TextBox>(f, "txtPath");
					// A file as the destination is refused and reported. The second OK uses a real
					// folder.
					path.Text = file;
					Modal.Click(f, "OK");
					path.Text = jobs;
					Modal.Click(f, "OK");
					Modal.Click(f, "Cancel");
					return true;
				});
				Assert.Contains(errors, e => e.Contains(file));
				Assert.True(File.Exists(Path.Combine(jobs, "Job A.job", "A_B.rte", "C1.cbl", "A-B-C1_001_1550.sor")));
				// Job A2 shares the prefix "Job A" yet must not be restored along with it.
				Assert.False(Directory.Exists(Path.Combine(jobs, "Job A2.job")));
				Assert.False(Directory.Exists(Path.Combine(jobs, "Job B.job")));

				// Fresh settings: the restore proposes the "Sample Data" folder beside the program, the default LastPath.
				SettingsStore.Set("LastPath", "");
				SettingsStore.Set("LastRestoration", "");
				Menu("restoreDataToolStripMenuItem", (form, f) =>
				{
					if (f is DataRestoration) proposed = Priv.Get<TextBox>(f, "txtPath").Text;
					Modal.Click(f, f is RestoreData ? "OK" : "Cancel");
					return true;
				});
				// GetFullPath and TrimEnd let the proposal be relative or end with a separator.
				Assert.Equal(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Sample Data"), Path.GetFullPath(proposed).TrimEnd(Path.DirectorySeparatorChar));
			}
			finally
			{
				RemoveArchives(before);
			}
		}

		[Fact]
		public void ExportWritesTheTickedJobFolderIntoAZip()
		{
			string results;
			string root = Setup(out results, "Job A", "Job B");
			string target = Path.Combine(root, "export.zip");
			string failure = null;

			// The second export goes into a folder that is not there: the failure is shown.
			foreach (string zip in new[] { target, Path.Combine(root, "missing", "export.zip") })
			{
				Menu("exportJobToFileToolStripMenuItem", (form, f) =>
				{
					ResultsExplorer explorer = f as ResultsExplorer;
					if (explorer != null)
					{
						// The ticked job is exported, not the highlighted route of another job.
						explorer.Results.Tree.SelectedNode = Modal.Node(explorer.Results.Tree.Nodes, Path.Combine(results, "Job A.job", "A_B.rte"));
						Modal.Node(explorer.Results.Tree.Nodes, Path.Combine(results, "Job B.job")).Checked = true;
						Modal.Click(explorer, "Select");
						return true;
					}
					if (f.Text != "Save As")
					{
						failure = Modal.Text(f);
						Modal.Click(f, "OK");
						return true;
					}
					// This picks the file name box: a plain ComboBox with editable text. Derived
					// combo types and drop-down lists are passed over.
					Modal.All<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = zip;
					Modal.Click(f, "Save");
					return true;
				});
				// Only the first export has to succeed; the second one sets failure.
				if (zip == target) Assert.Null(failure);
			}

			List<string> entries = Entries(target);
			Assert.Contains("Job B.job/A_B.rte/C1.cbl/A-B-C1_001_1550.sor", entries);
			Assert.DoesNotContain(entries, e => e.StartsWith("Job A"));
			Assert.Contains("missing", failure);
		}
	}
}
