/*
 * Drives the main window through its user-facing paths. Each test resets the environment, builds a
 * MainForm inside Ui.Run, works it through menus, tab buttons and toolbar items, and answers any
 * modal window in a Modal.Answer callback. Private controls are reached by field name through F
 * and Menu, so renaming a designer field breaks these tests. Values gathered inside the run are
 * kept in captured locals and mostly asserted after it returns. Settings written by one window are
 * checked by building a second window or by reading SettingsBase afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using Jalvinor.CF;
using Jalvinor.CF.IO;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.DataSelection;
using Jalvinor.TRM.License.Wizard;
using Jalvinor.TRM.OPMEdit;
using Jalvinor.TRM.Properties;
using Jalvinor.Windows;
using Jalvinor.Windows.Controls;
using Trace_Net.Forms;
using Xunit;

namespace Jalvinor.TRM.Tests
{
	/// <summary>
	/// The main window: home screen, tabs and toolbars, and the Edit, View, Help and File menu jobs.
	/// </summary>
	public class MainWindowTests
	{
		/// <summary>
		/// Fetches the form's member named name as T through Priv.Get; lookups on MainForm in this
		/// class go through here, so the name must match the form's field exactly.
		/// </summary>
		private static T F<T>(MainForm form, string name)
		{
			return Priv.Get<T>(form, name);
		}

		private static ToolStripMenuItem Menu(MainForm form, string name)
		{
			// Menu items follow the field pattern name + "ToolStripMenuItem", so Menu(form,
			// "view") reads viewToolStripMenuItem.
			return F<ToolStripMenuItem>(form, name + "ToolStripMenuItem");
		}

		/// <summary>Clicks the tab strip button of the tab with this key, as the user would.</summary>
		private static void ClickTab(MainForm form, string key)
		{
			UltraTabControl tabs = F<UltraTabControl>(form, "TabControl");
			// The tab control holds exactly one ToolStrip whose buttons carry their UltraTab in
			// Tag. Single throws if there is a second strip or no button with a matching key,
			// which fails the test instead of clicking the wrong tab.
			tabs.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>()
				.Single(b => ((UltraTab)b.Tag).Key == key).PerformClick();
			Ui.Pump(100);
		}

		/// <summary>The toolbar buttons shown in the window's top dock area, by tool key.</summary>
		private static Dictionary<string, ToolStripItem> ToolbarButtons(MainForm form)
		{
			// ToDictionary keys each item by Name, so two toolbars with a same-named tool would
			// throw. An empty dock area gives an empty dictionary, which the home-tab assertions
			// rely on.
			return F<Control>(form, "_Main_Toolbars_Dock_Area_Top").Controls.OfType<ToolStrip>()
				.SelectMany(s => s.Items.Cast<ToolStripItem>()).ToDictionary(b => b.Name);
		}

		private static ToolStripItem ItemAfter(ToolStripMenuItem menu, ToolStripItem mark, int n)
		{
			// Counts n items past mark in the drop-down: with the separator at index 7, n = 2
			// returns index 9. If mark is absent, IndexOf gives -1 and n = 1 returns the first
			// item.
			return menu.DropDownItems[menu.DropDownItems.IndexOf(mark) + n];
		}

		/// <summary>Puts a file or folder beside the running program (here the test host) while the test runs.</summary>
		private static void BesideProgram(string name, Action<string> create, Action test)
		{
			string path = Path.Combine(Application.StartupPath, name);
			// made is true only when nothing exists at the path yet, so an existing file or folder
			// is neither replaced nor deleted.
			bool made = !File.Exists(path) && !Directory.Exists(path);
			if (made)
				create(path);
			try
			{
				test();
			}
			finally
			{
				// Cleanup runs even when the test throws. A created folder is removed recursively;
				// anything else that was created is deleted as a file.
				if (made && Directory.Exists(path))
					Directory.Delete(path, true);
				else if (made)
					File.Delete(path);
			}
		}

		private static string SampleTrace()
		{
			// The first fiber's 1550 trace of the sample job shipped beside the test assembly;
			// other tests derive the cable folder and the _002_ sibling from this path.
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample Data", "Sample Job.job",
				"Site A_Site B.rte", "Cable 1.cbl", "Site A-Site B-Cable 1_001_1550.sor");
		}

		[Fact]
		public void OpensOnHomeWithSixLaunchersAndShowsToolbarOnEditorTabs()
		{
			TestEnv.Reset();
			List<Form> dialogs = new List<Form>();
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				// A fresh window starts on the home tab, and no splash form is left open once
				// construction returns.
				Assert.Equal("tabHome", F<UltraTabControl>(form, "TabControl").ActiveTab.Key);
				Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is AlphaWindow.Splash);

				// Two rows of three: results, wizard, viewer above; loss tests, batch editor, last report below.
				LANLADORButtonCtl[] b = new[] { "ViewResults", "ReportWizard", "OTDRTraceViewer", "OLTSViewer", "OTDRTraceBatchEditor", "LastReport" }
					.Select(n => F<LANLADORButtonCtl>(form, "lanlador" + n + "Button")).ToArray();
				// Index arithmetic checks the 2×3 grid: for i = 4, i % 3 = 1 aligns its Left with
				// b[1], and i / 3 * 3 = 3 aligns its Top with b[3].
				for (int i = 0; i < 6; i++)
				{
					Assert.NotEmpty(b[i].Caption);
					string tip = F<UltraToolTipManager>(form, "UIToolTipManager").GetUltraToolTip(b[i].PictureBox).ToolTipText;
					Assert.NotEmpty(tip);
					// A tip must not contain the two characters backslash and n.
					Assert.DoesNotContain("\\n", tip);
					Assert.Equal(b[i % 3].Left, b[i].Left);
					Assert.Equal(b[i / 3 * 3].Top, b[i].Top);
					Assert.True(b[i].Right <= F<Panel>(form, "MainPnl").ClientSize.Width && b[i].Width > 0);
				}
				// Neighbouring launchers in a row must not overlap, and the top row must end above
				// the second.
				Assert.True(b[0].Right <= b[1].Left && b[1].Right <= b[2].Left && b[0].Bottom <= b[3].Top);

				// On the home tab the View menu is hidden and no editor toolbar is docked; both
				// appear once an editor tab is active.
				Assert.False(Menu(form, "view").Available);
				Assert.Empty(ToolbarButtons(form));

				ClickTab(form, "tabTraceEditor");
				Assert.Equal("tabTraceEditor", F<UltraTabControl>(form, "TabControl").ActiveTab.Key);
				Assert.True(Menu(form, "view").Available);
				Dictionary<string, ToolStripItem> tools = ToolbarButtons(form);
				Assert.Contains("UnZoom", tools.Keys);
				// The toolbar Save tool mirrors the enabled state of the File menu's Save item.
				Assert.Equal(Menu(form, "save").Enabled, tools["Save"].Enabled);

				// Every window opened by the Open tool is recorded and closed; after the run, the
				// single entry must be the results explorer.
				using (Modal.Answer(f => { dialogs.Add(f); f.Close(); return true; }))
				{
					tools["Open"].PerformClick();
				}

				ClickTab(form, "tabHome");
				Assert.Empty(ToolbarButtons(form));
				form.Dispose();
			});
			Assert.IsType<ResultsExplorer>(dialogs.Single());
		}

		[Fact]
		public void ToolbarTextToggleIsAppliedAndStored()
		{
			TestEnv.Reset();
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				ClickTab(form, "tabTraceEditor");
				// Toolbar text is on by default, so tools start as image and text.
				Assert.Equal(ToolStripItemDisplayStyle.ImageAndText, ToolbarButtons(form)["Open"].DisplayStyle);
				// With the text every tool stays within the window: a toolbar that does not fit starts a new row.
				int width = F<Control>(form, "_Main_Toolbars_Dock_Area_Top").ClientSize.Width;
				Assert.All(ToolbarButtons(form).Values, b => Assert.True(b.Owner.Left + b.Bounds.Right <= width, b.Name));
				// In a narrower window a toolbar wider than the room keeps to it; the tools beyond are in its overflow.
				form.Width = 800;
				Ui.Pump(100);
				width = F<Control>(form, "_Main_Toolbars_Dock_Area_Top").ClientSize.Width;
				Assert.All(ToolbarButtons(form).Values, b => Assert.True(b.IsOnOverflow ? b.Owner.OverflowButton.Visible : b.Owner.Left + b.Bounds.Right <= width, b.Name));
				Assert.Contains(ToolbarButtons(form).Values, b => b.IsOnOverflow);

				// Toggling switches the tools to image only and stores showToolbarText as "false".
				// The second window reads that back and shows the item unchecked.
				Menu(form, "viewToolbarText").PerformClick();

				Assert.Equal(ToolStripItemDisplayStyle.Image, ToolbarButtons(form)["Open"].DisplayStyle);
				Assert.Equal("false", SettingsBase.GetItem("showToolbarText"));
				form.Dispose();
				form = TestEnv.NewMainForm();
				Assert.False(Menu(form, "viewToolbarText").Checked);
				form.Dispose();
			});
		}

		[Fact]
		public void PreferencesAreStoredAndAppliedAndAnotherLanguageRestarts()
		{
			TestEnv.Reset();
			// Starting from en-US makes picking de-DE a change of language, which is what raises
			// the restart question.
			SettingsBase.SetItem("StartupCulture", "en-US");
			string cable = Path.GetDirectoryName(SampleTrace());
			SettingsBase.SetItem("LastPath", cable + Path.DirectorySeparatorChar);
			List<string> langs = null;
			string question = null;
			// An installed language is a satellite assembly of the program in a culture folder beside it.
			BesideProgram("de-DE", langDir =>
			{
				// The satellite is named after the executable plus .resources and carries the
				// de-DE culture, which is what puts de-DE into the dialog's language list.
				string satellite = Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".resources";
				AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(
					new AssemblyName(satellite) { CultureInfo = new CultureInfo("de-DE") }, AssemblyBuilderAccess.Save, langDir);
				ab.DefineDynamicModule(satellite + ".dll", satellite + ".dll");
				// The folder must exist before Save writes the dll into it.
				Directory.CreateDirectory(langDir);
				ab.Save(satellite + ".dll");
			}, () =>
			{
				Ui.Run(() =>
				{
					MainForm form = TestEnv.NewMainForm();
					Priv.Call(form, "ShowPage", "tabBatchEdit", false);
					// Joins every formatted cell of every grid in the batch editor, so a unit
					// change in any displayed value yields a different string.
					Func<string> batchTexts = () => string.Join("|", Modal.All<DataGridView>(F<Control>(form, "batchEdit1"))
						.SelectMany(g => g.Rows.Cast<DataGridViewRow>()).SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.FormattedValue));
					string before = batchTexts();
					ClickTab(form, "tabHome");
					// The preferences dialog is filled and confirmed. Any other window is taken as
					// the culture-change question: its text is kept and it is answered Yes.
					using (Modal.Answer(f =>
					{
						if (f is PreferencesDialog)
						{
							ListBox list = Priv.Get<ListBox>(f, "listAvailableLangs");
							langs = list.Items.Cast<CultureInfo>().Select(c => c.Name).ToList();
							list.SelectedIndex = langs.IndexOf("de-DE");
							Priv.Get<RadioButton>(f, "distKmOptn").Checked = true;
							foreach (string c in new[] { "chkSaveWindowPosition", "chkHideResultsSelectors", "chkPrintUnzoomed" })
								Priv.Get<CheckBox>(f, c).Checked = true;
							Priv.Get<RadioButton>(f, "rbSaveEditableRulesNever").Checked = true;
							Priv.Get<Button>(f, "btnOK").PerformClick();
							return true;
						}
						question = Modal.Text(f);
						Modal.Click(f, "Yes");
						return true;
					}))
					{
						Menu(form, "reportOptions").PerformClick();
					}
					// Accepting the language change enables Program's private RestartTimer; it is
					// read by reflection and switched off before the checks go on.
					System.Windows.Forms.Timer restart = (System.Windows.Forms.Timer)typeof(Program)
						.GetField("RestartTimer", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
					Assert.True(restart.Enabled);
					restart.Enabled = false;

					// HideResultsSelectors applies to all three editors, so each of their pages is
					// shown and its results pane must be hidden.
					Assert.True(form.HideResultsSelectors && form.SaveLastWindowPosition);
					Priv.Call(form, "ShowPage", "tabTraceEditor", false);
					Assert.False(F<TraceNetControlPlus>(form, "traceNetControl1").Results.Visible);
					Priv.Call(form, "ShowPage", "tabRulesEditor", false);
					Assert.False(F<ATDEditorPlus>(form, "atdEditor1").Results.Visible);
					Priv.Call(form, "ShowPage", "tabOPMEditor", false);
					Assert.False(F<OPMEditorPlus>(form, "opmEditorPlus1").Results.Visible);
					Priv.Call(form, "ShowPage", "tabBatchEdit", false);
					Assert.NotEqual(before, batchTexts());
					form.Dispose();
				});
			});
			// The list holds exactly the current culture and the installed satellite, in that
			// order.
			Assert.Equal(new[] { "en-US", "de-DE" }, langs);
			Assert.Equal(Resources.Warn_ChangeCulture, question);
			Assert.Equal("de-DE", SettingsBase.GetItem("ProgramCulture"));
			Assert.Equal(DistanceUnitTypes.Kilometers, TRMRegistry.DistanceUnits);
			// Each checkbox persists as lowercase true, and the never radio button persists as
			// Never.
			Assert.Equal("true|true|true|Never", string.Join("|", new[] { "SaveLastWindowPosition", "HideResultsSelectors", "PrintUnzoomed", "SaveNewRules" }.Select(k => SettingsBase.GetItem(k))));
		}

		[Fact]
		public void SavedWindowPositionIsRestoredAtNextStart()
		{
			TestEnv.Reset();
			SettingsBase.SetItem("SaveLastWindowPosition", "true");
			Rectangle bounds = new Rectangle(40, 50, 900, 640);
			Rectangle restored = Rectangle.Empty;
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				// With SaveLastWindowPosition on, closing stores these bounds (900 by 640 at 40,
				// 50) and the next window must start with them.
				form.Bounds = bounds;
				Ui.Pump(200);
				form.Close();
				form.Dispose();
				form = TestEnv.NewMainForm();
				restored = form.Bounds;
				form.Dispose();
			});
			Assert.Equal(bounds, restored);
		}

		[Fact]
		public void HelpMenuShowsAboutAndLicenseAndLaunchesWeblinks()
		{
			string dir = TestEnv.Reset();
			// Errors go to a log inside the reset folder so the launch failure can be looked up
			// afterwards.
			ExceptionLogger.DefLogFile = Path.Combine(dir, "errors.xml");
			string marker = Path.Combine(dir, "launched");
			string script = Path.Combine(dir, "launch.sh");
			// The script only creates marker, which proves the Script link launched it.
			File.WriteAllText(script, "#!/bin/sh\ntouch '" + marker + "'\n");
			// chmod +x makes the script runnable when it is launched as a link target.
			Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
			List<string> seen = new List<string>();
			string license = null;
			string failure = null;
			string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TRM_Weblinks.xml");
			// The shipped weblinks file is copied beside the program only when none is there
			// already.
			BesideProgram("TRM_Weblinks.xml", path => File.Copy(shipped, path), () => Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				WeblinkToolstripMenuItem links = F<WeblinkToolstripMenuItem>(form, "weblinkController");
				ToolStripItem mark = F<ToolStripItem>(form, "toolStripSeparatorWeblinks");
				// Item 2 after the separator comes from the shipped file, confirming it was loaded
				// before the list is replaced.
				Assert.Equal("Jalvinor on the Web", ItemAfter(Menu(form, "help"), mark, 2).Text);

				// After EndInit the menu shows Script and No address as items 1 and 2 after the
				// separator, which the clicks below rely on.
				links.BeginInit();
				links.Weblinks.Clear();
				links.Weblinks.Add(new Weblink { Text = "Script", Url = script });
				links.Weblinks.Add(new Weblink { Text = "No address", Url = "" });
				links.EndInit();
				using (Modal.Answer(f =>
				{
					seen.Add(f.GetType().Name);
					if (f is LicenseInfoDialog)
						license = Modal.Text(f);
					// About and License are the only windows before the empty link's error, so the
					// third window is that error message.
					if (seen.Count == 3)
						failure = Modal.Text(f);
					f.Close();
					return true;
				}))
				{
					Menu(form, "aboutTRM").PerformClick();
					Menu(form, "licenseInformation").PerformClick();
					ItemAfter(Menu(form, "help"), mark, 1).PerformClick();
					ItemAfter(Menu(form, "help"), mark, 2).PerformClick();
				}
				// Waits up to 50 rounds of 100 for marker, since the launched script runs outside
				// this process.
				for (int i = 0; i < 50 && !File.Exists(marker); i++)
					Ui.Pump(100);
				form.Dispose();
			}));
			Assert.Equal(new[] { "TRM_About", "LicenseInfoDialog", "MessageBoxForm" }, seen);
			Assert.Contains("License required: True", license);
			Assert.True(File.Exists(marker));
			Assert.StartsWith(Resources.Error_LaunchWeblink, failure);
			// The text after the resource prefix is the error detail, and it must also appear in
			// the log file.
			Assert.Contains(failure.Substring(Resources.Error_LaunchWeblink.Length).Trim(), File.ReadAllText(ExceptionLogger.DefLogFile));
		}

		[Fact]
		public void RecentFilesAreKeptAcrossStartsAndOpenByExtension()
		{
			TestEnv.Reset();
			string trace = SampleTrace();
			// The _002_ sibling in the same cable folder gives a second, distinct file.
			string other = trace.Replace("_001_", "_002_");
			List<string> listed = null;
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				// Opening trace, other, then trace again leaves trace newest; reopening it must
				// not add a duplicate entry.
				foreach (string file in new[] { trace, other, trace })
					F<TraceNetControlPlus>(form, "traceNetControl1").TraceNet.DoOpenTrace(file, TraceModes.Normal);
				form.Dispose();

				// Newest first, each file once, after the separator at the end of the File menu.
				form = TestEnv.NewMainForm();
				ToolStripItem mark = F<ToolStripItem>(form, "mruSeparator");
				ToolStripItemCollection items = Menu(form, "file").DropDownItems;
				listed = items.Cast<ToolStripItem>().Skip(items.IndexOf(mark) + 1).Select(i => i.Text).ToList();
				// Item mark + 2 is the second recent entry, other. Clicking it opens the trace
				// editor with only that file and stores the file path as LastPath.
				ItemAfter(Menu(form, "file"), mark, 2).PerformClick();
				Assert.Equal("tabTraceEditor", F<UltraTabControl>(form, "TabControl").ActiveTab.Key);
				Assert.Equal(other, F<TraceNetControlPlus>(form, "traceNetControl1").TraceNet.TraceMainGraph.Traces.Single().Filename);
				Assert.Equal(other, SettingsBase.GetItem("LastPath"));
				form.Dispose();
			});
			Assert.Equal(new[] { "&1 " + trace, "&2 " + other }, listed);
		}

		[Fact]
		public void ExitEndsWhenNothingChangedAndUnsavedDataAsksWithCancelKeepingItOpen()
		{
			TestEnv.Reset();
			string trace = SampleTrace();
			List<string> listed = new List<string>();
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				TraceNetControl viewer = F<TraceNetControlPlus>(form, "traceNetControl1").TraceNet;
				viewer.DoOpenTrace(trace, TraceModes.Normal);
				// Restoring defaults leaves the open trace changed, so exiting must prompt.
				viewer.ProcessButtonEvent("RestoreLSADefaults");
				using (Modal.Answer(f =>
				{
					// Each prompt lists its unsaved rows as type:file. The menu Exit and
					// form.Close each prompt once, which gives the two identical entries asserted
					// at the end.
					listed.AddRange(((SaveOnExit)f).Rows.Cast<DataRow>().Select(r => r["TypeCol"] + ":" + r["FileCol"]));
					Modal.Click(f, "Cancel");
					return true;
				}))
				{
					Menu(form, "exit").PerformClick();
					form.Close();
					Ui.Pump(100);
				}
				// Cancel on both prompts keeps the window open.
				Assert.True(form.Visible);
				form.Dispose();

				form = TestEnv.NewMainForm();
				// Nothing is open in this window, so Exit ends it without a prompt and stores Left
				// as Position_X.
				form.Left = 123;
				Menu(form, "exit").PerformClick();
				Assert.True(form.IsDisposed);
			});
			Assert.Equal(new[] { "Trace:" + trace, "Trace:" + trace }, listed);
			Assert.Equal("123", SettingsBase.GetItem("Position_X"));
		}

		[Fact]
		public void DriveAppearingOrVanishingReloadsTheResultsTrees()
		{
			string dir = TestEnv.Reset();
			// UsbMountFolder points at mount; creating or deleting the USBSTICK subfolder there is
			// what the window sees as a drive appearing or vanishing.
			string mount = Directory.CreateDirectory(Path.Combine(dir, "media")).FullName;
			string results = Directory.CreateDirectory(Path.Combine(dir, "results")).FullName;
			Directory.CreateDirectory(Path.Combine(results, "Job A.job"));
			SettingsBase.SetItem("UsbMountFolder", mount);
			SettingsBase.SetItem("LastPath", results + Path.DirectorySeparatorChar);
			List<int> counts = new List<int>();
			Ui.Run(() =>
			{
				MainForm form = TestEnv.NewMainForm();
				TreeView[] trees =
				{
					F<TraceNetControlPlus>(form, "traceNetControl1").Results.ResultsTree.Tree,
					F<ATDEditorPlus>(form, "atdEditor1").Results.ResultsTree.Tree,
					F<OPMEditorPlus>(form, "opmEditorPlus1").Results.ResultsTree.Tree
				};
				Func<TreeNodeCollection, int> count = null;
				// Adds one per node plus its descendants, recursively: a job holding two children
				// counts 3.
				count = nodes => nodes.Cast<TreeNode>().Sum(node => 1 + count(node.Nodes));
				Action<string> step = folder =>
				{
					Directory.CreateDirectory(Path.Combine(results, folder));
					Ui.Pump(2500);
					counts.AddRange(trees.Select(t => count(t.Nodes)));
				};
				// counts collects 3 trees × 4 snapshots = 12 values: initial, after B, after the
				// drive appears with C, and after it vanishes with D.
				counts.AddRange(trees.Select(t => count(t.Nodes)));
				step("Job B.job");
				Directory.CreateDirectory(Path.Combine(mount, "USBSTICK"));
				step("Job C.job");
				Directory.Delete(Path.Combine(mount, "USBSTICK"));
				step("Job D.job");
				form.Dispose();
			});
			// No reload without a drive change (B unseen); C shows once the drive appears, D once it vanishes.
			int n = counts[0];
			// For n = 5: B is created but unseen (5); the drive appearing reloads B and C (7); its
			// removal reloads D (8).
			Assert.Equal(new[] { n, n, n, n, n, n, n + 2, n + 2, n + 2, n + 3, n + 3, n + 3 }, counts);
		}
	}
}
