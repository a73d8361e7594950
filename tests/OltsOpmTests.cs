/*
 * Drives the main window through its menus, launcher buttons, results explorer and recent-files
 * list to check the OLTS viewer and the OPM editor on a small job that MakeJob writes to disk.
 * Helpers reach private controls through Priv and answer modal windows with Modal.Answer handlers,
 * registered before the click that opens the window. They read the grids back as plain strings.
 * Each test changes rules, readings or settings. It then checks the grid text, the DataChanged
 * flag and the files read back from disk after Save or the exit check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jalvinor.CF.IO.OPM.Fbx;
using Jalvinor.CF.TestData;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.DataSelection;
using Jalvinor.TRM.OPMEdit;
using Jalvinor.Windows;
using Xunit;

namespace Jalvinor.TRM.Tests
{
	public class OltsOpmTests
	{
		// 2000 m, 2 connectors, 1 splice at 0.5 dB/km, 0.75 dB, 0.3 dB: limit 2.80 dB; fiber 3 at 1310 fails.
		private const string AtdText = "Length=2000\nConnectors=2\nSplices=1\nAttenuation=0.5\nConnectorLoss=0.75\nSpliceLoss=0.3\n" +
			"Loss=1,1310,1.92\nLoss=1,1550,1.61\nLoss=2,1310,2.14\nLoss=2,1550,1.83\nLoss=3,1310,3.07\nLoss=3,1550,2.52\n";
		/// <summary>
		/// Each line holds a fiber, a wavelength and two power values, and the OPM grid shows their
		/// difference as loss: fiber 1 at 1310 gives -10.2 - (-12.4) = 2.20. C1 and C2 both get
		/// this text, so each cable holds three readings.
		/// </summary>
		private const string Fbx = "Power=1,1310,-12.4,-10.2\nPower=1,1550,-11.9,-10.1\nPower=2,1310,-12.7,-10.2\n";

		/// <summary>A job with cable C1 (C1.atd, C1.fbx) and cable C2 (C2.fbx); returns the cable folder of C1.</summary>
		private static string MakeJob()
		{
			// The .job, .rte and .cbl suffixes make the job, route and cable levels. C2 sits
			// beside C1 in the same route, which the OPM test reaches through the cable folder's
			// parent.
			string route = Path.Combine(TestEnv.Reset(), "T.job", "A_B.rte");
			string c1 = Directory.CreateDirectory(Path.Combine(route, "C1.cbl")).FullName;
			string c2 = Directory.CreateDirectory(Path.Combine(route, "C2.cbl")).FullName;
			File.WriteAllText(Path.Combine(c1, "C1.atd"), AtdText);
			File.WriteAllText(Path.Combine(c1, "C1.fbx"), Fbx);
			File.WriteAllText(Path.Combine(c2, "C2.fbx"), Fbx);
			return c1;
		}

		private static void Menu(MainForm form, string item)
		{
			// PerformClick runs the item's Click handlers as a user's click would, without the
			// menu being shown.
			Priv.Get<ToolStripMenuItem>(form, item).PerformClick();
		}

		private static string Tab(MainForm form)
		{
			// The tab's Key is compared, not its caption, so the tests name tabs as
			// "tabRulesEditor" or "tabOPMEditor".
			return Priv.Get<Infragistics.Win.UltraWinTabControl.UltraTabControl>(form, "TabControl").SelectedTab.Key;
		}

		/// <summary>File > Open: the results explorer, answered by selecting the given file.</summary>
		private static void OpenFromExplorer(MainForm form, string path)
		{
			SelectInNextExplorer(path, () => Menu(form, "openToolStripMenuItem"));
		}

		private static void SelectInNextExplorer(string path, Action open)
		{
			// The path reaches the explorer through the settings store, not its tree, and both
			// settings are written before open runs the command that shows it.
			SettingsBase.SetItem("LastPath", path);
			SettingsBase.SetItem("LastItem", "-2");
			// The handler returns false for every modal window that is not a ResultsExplorer,
			// leaving it to other handlers, and clicks Select on the explorer; it is registered
			// only while open runs.
			using (Modal.Answer(f =>
			{
				if (!(f is ResultsExplorer))
					return false;
				Priv.Get<Button>(f, "mSelectButton").PerformClick();
				return true;
			}))
			{
				open();
			}
		}

		/// <summary>Opens a file from the File menu's recent-files list.</summary>
		private static void OpenRecent(MainForm form, string path)
		{
			MRUToolStripItem mru = Priv.Get<MRUToolStripItem>(form, "mruToolStripItem1");
			// AddFile first puts the path on the list so that a menu item exists for it. The item
			// is then found by its Tag, which holds the full path, and First throws when none
			// matches.
			mru.AddFile(path);
			mru.MruItem.Owner.Items.Cast<ToolStripItem>().First(i => path.Equals(i.Tag)).PerformClick();
		}

		private static ATDEditor Atd(MainForm form)
		{
			return Priv.Get<ATDEditorPlus>(form, "atdEditor1").ATDEd;
		}

		/// <summary>The OLTS grid's rows as "fiber/wavelength length loss limit result".</summary>
		private static List<string> AtdRows(MainForm form)
		{
			// Column 0 is skipped. Columns 1 to 6 give fiber/wavelength, length, units, loss,
			// limit and result, so a row reads like "1/1310 2 Kilometers 1.92 2.80 Pass".
			DataGridView grid = Priv.Get<DataGridView>(Atd(form).RulesSelectionControl, "mGrid");
			return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Format("{0}/{1} {2} {3} {4} {5}",
				r.Cells[1].Value, r.Cells[2].Value, r.Cells[3].Value, r.Cells[4].Value, r.Cells[5].Value, r.Cells[6].Value)).ToList();
		}

		private static DataGridView OpmGrid(MainForm form)
		{
			return Priv.Get<DataGridView>(Priv.Get<OPMEditorPlus>(form, "opmEditorPlus1").Editor, "mGrid");
		}

		/// <summary>
		/// A key pressed on the focused control: the main window sees it first (KeyPreview) and the control
		/// gets it unless the window handled it. Returns whether the window handled it.
		/// </summary>
		private static bool Key(MainForm form, Control focused, Keys key)
		{
			// One KeyEventArgs is passed to both handlers, and the focused control's handler runs
			// only when the window left Handled false.
			KeyEventArgs e = new KeyEventArgs(key);
			Priv.Call(form, "OnKeyDown", e);
			if (e.Handled)
				return true;
			Priv.Call(focused, "OnKeyDown", e);
			return false;
		}

		/// <summary>Answers an edit dialog of the OLTS editor: sets its values, then OK.</summary>
		private static bool EditGrid<T>(Form f, Action<T> change)
		{
			// A dialog without a PropertyGrid gives false, so a caller's handler can fall through
			// to another kind of window, as the Prompt case does for its message box.
			PropertyGrid grid = Modal.All<PropertyGrid>(f).FirstOrDefault();
			if (grid == null)
				return false;
			// The cast throws if the dialog edits another type than T.
			change((T)grid.SelectedObject);
			Modal.Click(f, "OK");
			return true;
		}

		[Fact]
		public void OltsViewerOpensFromHomeToolsExplorerAndRecentFiles()
		{
			string atd = Path.Combine(MakeJob(), "C1.atd");
			// With Kilometers the length column reads "2 Kilometers" for the 2000 m cable.
			SettingsBase.SetItem("DistanceUnits", "Kilometers");
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				// The launcher's OnClick is called directly. Going Home in between shows that the
				// Tools menu item also selects the OLTS tab.
				Priv.Call(Priv.Get<Control>(form, "lanladorOLTSViewerButton"), "OnClick", EventArgs.Empty);
				Assert.Equal("tabRulesEditor", Tab(form));
				Priv.Call(form, "ShowPage", "tabHome", false);
				Menu(form, "oLTSViewerEditorToolStripMenuItem");
				Assert.Equal("tabRulesEditor", Tab(form));

				OpenFromExplorer(form, atd);
				List<string> rows = AtdRows(form);
				Assert.Equal(6, rows.Count);
				// Rows follow the file's Loss order, so rows[4] is fiber 3 at 1310. 1.92 is within
				// the 2.80 limit and passes; 3.07 is above it and fails.
				Assert.Equal("1/1310 2 Kilometers 1.92 2.80 Pass", rows[0]);
				Assert.Equal("3/1310 2 Kilometers 3.07 2.80 Fail", rows[4]);
				// Reports is keyed by the file path, and each report's own key is that same path.
				Assert.Equal(atd, Atd(form).Reports[atd].GetKey());

				Menu(form, "closeToolStripMenuItem");
				// Close empties the grid. Opening from the recent files restores all six rows and
				// makes the .atd the CurrentFile.
				Assert.Empty(AtdRows(form));
				OpenRecent(form, atd);
				Assert.Equal(6, AtdRows(form).Count);
				Assert.Equal(atd, Atd(form).CurrentFile);
				form.Dispose();
			});
		}

		[Fact]
		public void FiberUnderTestAndUserRulesChangeResultsAndSaveNewRulesIsHonoured()
		{
			string atd = Path.Combine(MakeJob(), "C1.atd");
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				OpenRecent(form, atd);
				// The handler is registered before the menu click because the dialog shows modally
				// from inside that click.
				using (Modal.Answer(f => EditGrid<ATDEditor.FiberUnderTest>(f, v => v.Length = 4000)))
					Menu(form, "editFiberUnderTestToolStripMenuItem");
				// 4 km: limit 3.80, all pass.
				Assert.Equal("3/1310 4000 3.07 3.80 Pass", AtdRows(form)[4].Replace(" Meters", ""));
				// An edit in the dialog marks the editor changed without writing the file.
				Assert.True(Atd(form).DataChanged);

				// With Never, the new attenuation changes the results, but no default attenuation
				// is written to the settings.
				SettingsBase.SetItem("SaveNewRules", "Never");
				using (Modal.Answer(f => EditGrid<ATDEditor.UserRules>(f, v => v.Attenuation = 0.1)))
					Menu(form, "editUserRulesToolStripMenuItem");
				// 0.4 + 1.5 + 0.3 = 2.20: fiber 2 at 1310 passes, fiber 3 fails.
				Assert.EndsWith("2.14 2.20 Pass", AtdRows(form)[2]);
				Assert.EndsWith("3.07 2.20 Fail", AtdRows(form)[4]);
				Assert.Equal("", SettingsBase.GetItem("DefaultAttenuation"));

				// With Always, this edit also stores the attenuation from the previous edit, so
				// both defaults read back after one save.
				SettingsBase.SetItem("SaveNewRules", "Always");
				using (Modal.Answer(f => EditGrid<ATDEditor.UserRules>(f, v => v.ConnectorLoss = 0.5)))
					Menu(form, "editUserRulesToolStripMenuItem");
				Assert.Equal("0.1", SettingsBase.GetItem("DefaultAttenuation"));
				Assert.Equal("0.5", SettingsBase.GetItem("DefaultConnectorLoss"));

				SettingsBase.SetItem("SaveNewRules", "Prompt");
				// asked keeps the text of the question the Prompt setting raises, for checking
				// after the menu click returns.
				string asked = null;
				using (Modal.Answer(f =>
				{
					// The first window is the rules dialog and takes the splice edit. The next
					// window has no PropertyGrid, so it is the question, answered Yes.
					if (EditGrid<ATDEditor.UserRules>(f, v => v.SpliceLoss = 0.2))
						return true;
					asked = Modal.Text(f);
					Modal.Click(f, "Yes");
					return true;
				}))
					Menu(form, "editUserRulesToolStripMenuItem");
				Assert.Contains("default rules", asked);
				Assert.Equal("0.2", SettingsBase.GetItem("DefaultSpliceLoss"));
				// The limit is now 4 km × 0.1 + 2 × 0.5 + 0.2 = 1.60, so fiber 1 at 1550, with a
				// loss of 1.61, just fails.
				Assert.EndsWith("1.61 1.60 Fail", AtdRows(form)[1]);
				form.Dispose();
			});
		}

		[Fact]
		public void SaveAndCloseOfTheOltsViewer()
		{
			string cable = MakeJob();
			string atd = Path.Combine(cable, "C1.atd");
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				OpenRecent(form, atd);
				using (Modal.Answer(f => EditGrid<ATDEditor.FiberUnderTest>(f, v => v.Connectors = 3)))
					Menu(form, "editFiberUnderTestToolStripMenuItem");
				// Save writes the new connector count into C1.atd and clears DataChanged;
				// LossTestFile reads the file back apart from the editor.
				Menu(form, "saveToolStripMenuItem");
				Assert.Equal(3, LossTestFile.Load(atd).Connectors);
				Assert.False(Atd(form).DataChanged);

				// After Close the editor holds no files, so the next open reads the saved file
				// rather than the edit held in memory.
				Menu(form, "closeToolStripMenuItem");
				Assert.Empty(AtdRows(form));
				Assert.Empty(Atd(form).Files);
				OpenRecent(form, atd);
				// 1 + 3 × 0.75 + 1 × 0.3 = 3.55
				Assert.EndsWith("3.07 3.55 Pass", AtdRows(form)[4]);
				form.Dispose();
			});
		}

		[Fact]
		public void OpmEditorShowsEditsAddsSourcesMovesSavesAndCloses()
		{
			string cable = MakeJob();
			string fbx = Path.Combine(cable, "C1.fbx");
			string other = Path.Combine(Path.GetDirectoryName(cable), "C2.cbl", "C2.fbx");
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				// Opening an .fbx from the explorer selects the OPM tab by itself.
				OpenFromExplorer(form, fbx);
				Assert.Equal("tabOPMEditor", Tab(form));
				Priv.Call(form, "ShowPage", "tabHome", false);
				Menu(form, "oPMEditorToolStripMenuItem");
				Assert.Equal("tabOPMEditor", Tab(form));

				DataGridView grid = OpmGrid(form);
				Assert.Equal(3, grid.Rows.Count);
				// Row 0 is fiber 1 at 1310, whose loss is -10.2 - (-12.4) = 2.20, held as text
				// with two decimals.
				Assert.Equal("2.20", grid.Rows[0].Cells["Loss"].Value);
				OPMEditorPlus opm = Priv.Get<OPMEditorPlus>(form, "opmEditorPlus1");
				Assert.False(opm.DataChanged);
				// Setting the reference of fiber 1 at 1550 to -9.0 gives -9.0 - (-11.9) = 2.90 at
				// once and marks the editor changed.
				grid.Rows[1].Cells["Reference"].Value = -9.0;
				Assert.Equal("2.90", grid.Rows[1].Cells["Loss"].Value);
				Assert.True(opm.DataChanged);

				// The arrow keys move the grid's cell while the grid has the focus, else they are the tree's.
				grid.Focus();
				// The indexer takes the column first, then the row, so grid[0, 0] is the first
				// cell; Down then Right lands on row 1, column 1.
				grid.CurrentCell = grid[0, 0];
				Assert.True(Key(form, grid, Keys.Down));
				Assert.True(Key(form, grid, Keys.Right));
				Assert.Equal(1, grid.CurrentCell.RowIndex);
				Assert.Equal(1, grid.CurrentCell.ColumnIndex);
				TreeView tree = opm.Results.ResultsTree.Tree;
				tree.Focus();
				Assert.False(Key(form, tree, Keys.Down));
				Assert.Equal(1, grid.CurrentCell.RowIndex);

				// Delete removes the selected reading from its file.
				grid.Focus();
				// grid[0, 2] is column 0 of row 2, the third reading: fiber 2 at 1310.
				grid.CurrentCell = grid[0, 2];
				Key(form, grid, Keys.Delete);
				Assert.Equal(2, grid.Rows.Count);

				// Add Source opens the explorer, answered with C2.fbx. Its three readings join the
				// two that are left, giving five rows.
				SelectInNextExplorer(other, () => Modal.All<Button>(opm.Editor).Single(b => b.Text == "Add Source").PerformClick());
				Assert.Equal(5, grid.Rows.Count);

				Menu(form, "saveToolStripMenuItem");
				Assert.False(opm.DataChanged);
				// The saved file holds only C1's two remaining readings, with the edited
				// reference, so readings added from C2 are not written into C1.fbx.
				Assert.Equal(2, PowerFile.Load(fbx).Readings.Count);
				Assert.Equal(-9.0, PowerFile.Load(fbx).Readings[1].Reference);
				Menu(form, "closeToolStripMenuItem");
				// Close empties the same grid object rather than replacing it.
				Assert.Equal(0, grid.Rows.Count);
				form.Dispose();
			});
		}

		[Fact]
		public void ExitCheckListsChangedOltsAndOpmFilesAndSavesOnlyOnYes()
		{
			string cable = MakeJob();
			string atd = Path.Combine(cable, "C1.atd");
			string fbx = Path.Combine(cable, "C1.fbx");
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				// With both editors holding a file, each has a changed file for the exit check to
				// list.
				OpenFromExplorer(form, fbx);
				OpenRecent(form, atd);
				// The No pass runs first. Its edits stay unsaved and both editors stay changed, so
				// the Yes pass lists the same two files and then writes its own values.
				foreach (string answer in new[] { "No", "Yes" })
				{
					double reference = answer == "No" ? -8.0 : -7.0;
					int splices = answer == "No" ? 5 : 6;
					using (Modal.Answer(f => EditGrid<ATDEditor.FiberUnderTest>(f, v => v.Splices = splices)))
						Menu(form, "editFiberUnderTestToolStripMenuItem");
					OpmGrid(form).Rows[0].Cells["Reference"].Value = reference;
					List<string> listed = new List<string>();
					using (Modal.Answer(f =>
					{
						foreach (System.Data.DataRow row in ((SaveOnExit)f).Rows)
							listed.Add(row["TypeCol"] + " " + row["FileCol"]);
						Modal.Click(f, answer);
						return true;
					}))
						Assert.True((bool)Priv.Call(form, "CheckDataSave"));
					// The .atd is listed under type "AT/OPM" and the .fbx under "OPM", in that
					// order.
					Assert.Equal(new[] { "AT/OPM " + atd, "OPM " + fbx }, listed);
					// After No the files keep their start values, 1 splice and a -10.2 reference;
					// after Yes they hold 6 splices and -7.0.
					Assert.Equal(answer == "Yes" ? 6 : 1, LossTestFile.Load(atd).Splices);
					Assert.Equal(answer == "Yes" ? -7.0 : -10.2, PowerFile.Load(fbx).Readings[0].Reference);
				}
				form.Dispose();
			});
		}

		[Fact]
		public void LimitIsLengthConnectorsAndSplicesAndLossAtTheLimitPasses()
		{
			// Runs on a bare ATDEditor, without a main window.
			string dir = TestEnv.Reset();
			// Without rules in the file the stored default rules apply.
			SettingsBase.SetItem("DefaultAttenuation", "0.5");
			SettingsBase.SetItem("DefaultConnectorLoss", "0.75");
			SettingsBase.SetItem("DefaultSpliceLoss", "0.25");
			string file = Path.Combine(dir, "x.atd");
			File.WriteAllText(file, "# own format\nLength=1000\nConnectors=2\nSplices=2\nLoss=1,1310,2.5\nLoss=1,1550,2.51\n");
			Ui.Run(() =>
			{
				ATDEditor editor = new ATDEditor();
				// The .sor item is passed over: only the .atd becomes one of the editor's files,
				// as Single checks below.
				editor.LoadRulesSelector(new List<FileItem> { new FileItem(ResultsItemType.OtdrTraceSor, "y.sor"), new FileItem(ResultsItemType.atdFile, file) });
				List<OPMReportRow> rows = editor.Reports[file].Rows;
				// 1 km × 0.5 + 2 × 0.75 + 2 × 0.25 = 2.5
				Assert.Equal(new[] { "2.5 Pass", "2.5 Fail" }, rows.Select(x => x.Limit.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + x.Result).ToArray());
				Assert.Single(editor.Files);
				editor.Dispose();
			});
		}
	}
}
