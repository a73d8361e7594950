/*
 * Checks that the main window opens results in the editor that fits them. The routes tested are
 * the View Results launcher and menu, the OLTS tab's File > Open, the OPM toolbar's Open, Cancel,
 * the recent-files list with Browse..., and double-clicks in each editor's results tree. Setup
 * writes a cable folder with two traces and copies of the sample .atd and .fbx. Pick and Run
 * answer the Results Explorer while a command runs, and the other helpers read the current tab and
 * what each editor holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Jalvinor.CF.Settings;
using Jalvinor.TRM.DataSelection;
using Jalvinor.TRM.OPMEdit;
using Jalvinor.Windows;
using Jalvinor.Windows.Controls;
using Jalvinor.Windows.Controls.ResultsManager;
using Trace_Net.Forms;
using Xunit;

namespace Jalvinor.TRM.Tests
{
	public class ResultsTests
	{
		private string mCable, mSor1, mSor2, mAtd, mFbx;
		/// <summary>
		/// Collects, across every explorer opening in a test, the text of each button lying outside
		/// the explorer's client area.
		/// </summary>
		private readonly List<string> mOutside = new List<string>();

		/// <summary>
		/// Makes a job/route/cable folder with two traces and the sample .atd/.fbx files, and stores the
		/// folder above the job as LastPath.
		/// </summary>
		private string Setup()
		{
			string root = TestEnv.Reset();
			string samples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample Data", "Sample Job.job", "Site A_Site B.rte", "Cable 1.cbl");
			mCable = Path.Combine(root, "Job A.job", "A_B.rte", "C1.cbl");
			Directory.CreateDirectory(mCable);
			mSor1 = Path.Combine(mCable, "A-B-C1_001_1550.sor");
			mSor2 = Path.Combine(mCable, "A-B-C1_002_1550.sor");
			SorTestFiles.Write(mSor1);
			// The second trace is written for fiber 2, so the two traces differ.
			SorTestFiles.Write(mSor2, fiber: 2);
			mAtd = Path.Combine(mCable, "C1.atd");
			mFbx = Path.Combine(mCable, "C1.fbx");
			File.Copy(Path.Combine(samples, "Cable 1.atd"), mAtd);
			File.Copy(Path.Combine(samples, "Cable 1.fbx"), mFbx);
			// LastPath points at the folder above the job, so the explorer can show the job tree.
			SettingsStore.Set("LastPath", root + "\\");
			return root;
		}

		/// <summary>
		/// Answers the Results Explorer: notes the buttons drawn outside it, then selects path and clicks
		/// Select (null: Cancel).
		/// </summary>
		private IDisposable Pick(string path)
		{
			return Modal.Answer(f =>
			{
				ResultsExplorer ex = f as ResultsExplorer;
				if (ex == null) return false;
				// Each button's rectangle is turned into screen coordinates and then into the
				// explorer's client coordinates before the containment test.
				mOutside.AddRange(Modal.All<Button>(ex).Where(b => !ex.ClientRectangle.Contains(ex.RectangleToClient(b.RectangleToScreen(b.ClientRectangle)))).Select(b => b.Text));
				if (path == null)
				{
					Modal.Click(ex, "Cancel");
					return true;
				}
				// Modal.Node finds the node for path in the tree; the Select button then opens it.
				ex.Results.Tree.SelectedNode = Modal.Node(ex.Results.Tree.Nodes, path);
				Priv.Get<Button>(ex, "mSelectButton").PerformClick();
				return true;
			});
		}

		/// <summary>Picks a folder in the folder browser: My Computer, the file system's root, then each part of the path.</summary>
		private static void ChooseFolder(Form dialog, string path)
		{
			TreeView tree = Modal.All<TreeView>(dialog).Single();
			TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "My Computer");
			node.Expand();
			// Nodes[0] under My Computer is taken as the file system's root.
			node = node.Nodes[0];
			// Only '/' separates the parts and empty parts are dropped; each part must match a
			// node's text exactly.
			foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				node.Expand();
				node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
			}
			tree.SelectedNode = node;
			Modal.Click(dialog, "OK");
		}

		private static void Run(Func<IDisposable> answer, Action action)
		{
			// The answer is registered before action and stays for 200 ms of pumping after it, so
			// the window the action opens is handled in time.
			using (answer())
			{
				action();
				Ui.Pump(200);
			}
		}

		private static string Tab(MainForm form)
		{
			return Priv.Get<UltraTabControl>(form, "TabControl").SelectedTab.Key;
		}

		private static void GoHome(MainForm form)
		{
			UltraTabControl tabs = Priv.Get<UltraTabControl>(form, "TabControl");
			tabs.SelectedTab = tabs.Tabs["tabHome"];
		}

		private static void ClickLauncher(MainForm form, string name)
		{
			Priv.Call(Priv.Get<Control>(form, name), "OnClick", EventArgs.Empty);
		}

		private static List<string> Traces(MainForm form)
		{
			return Priv.Get<TraceNetControlPlus>(form, "traceNetControl1").TraceNet.TraceMainGraph.Traces.Select(t => t.Filename).ToList();
		}

		private static bool RulesHas(MainForm form, string file)
		{
			return Priv.Get<ATDEditorPlus>(form, "atdEditor1").ATDEd.Files.Exists(f => f.FileName == file);
		}

		private static int OpmRows(MainForm form)
		{
			return Priv.Get<DataGridView>(Priv.Get<OPMEditorPlus>(form, "opmEditorPlus1").Editor, "mGrid").Rows.Count;
		}

		private static void DoubleClick(object editorPlus, string file)
		{
			TreeView tree = Priv.Get<ResultsSelector>(editorPlus, "Results").ResultsTree.Tree;
			// The protected handler is called with a left double-click on file's node, as the tree
			// itself would raise it.
			Priv.Call(tree, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(Modal.Node(tree.Nodes, file), MouseButtons.Left, 2, 0, 0));
			Ui.Pump(200);
		}

		[Fact]
		public void ViewResultsOpensTheSelectionInItsEditor()
		{
			Ui.Run(() =>
			{
				string root = Setup();
				MainForm form = TestEnv.NewMainForm();
				try
				{
					// One trace chosen in the explorer opens the trace editor.
					Run(() => Pick(mSor2), () => ClickLauncher(form, "lanladorViewResultsButton"));
					Assert.Equal("tabTraceEditor", Tab(form));
					Assert.Contains(mSor2, Traces(form));

					// A cable folder holding traces, an .atd and an .fbx opens in the editor of the tab it is
					// opened from: the OLTS tab's File > Open, the OPM tab's toolbar Open.
					Priv.Get<ToolStripMenuItem>(form, "oLTSViewerEditorToolStripMenuItem").PerformClick();
					Run(() => Pick(mCable), () => Priv.Get<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick());
					Assert.Equal("tabRulesEditor", Tab(form));
					Assert.True(RulesHas(form, mAtd));

					GoHome(form);
					// View Results from Home opens an .fbx in the OPM editor.
					Run(() => Pick(mFbx), () => Priv.Get<ToolStripMenuItem>(form, "viewResultsToolStripMenuItem").PerformClick());
					Assert.Equal("tabOPMEditor", Tab(form));
					Assert.True(OpmRows(form) > 0);
					Priv.Get<ToolStripMenuItem>(form, "closeToolStripMenuItem").PerformClick();
					ToolStripItem open = Modal.All<ToolStrip>(Priv.Get<Control>(form, "_Main_Toolbars_Dock_Area_Top"))
						.SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "Open");
					Run(() => Pick(mCable), () => open.PerformClick());
					Assert.Equal("tabOPMEditor", Tab(form));
					Assert.True(OpmRows(form) > 0);

					// Cancel opens nothing: the tab stays, and LastPath keeps the cable folder
					// chosen last.
					Run(() => Pick(null), () => Priv.Get<ToolStripMenuItem>(form, "viewResultsToolStripMenuItem").PerformClick());
					Assert.Equal("tabOPMEditor", Tab(form));
					Assert.Equal(mCable, SettingsStore.Get("LastPath", ""));
					// No explorer opened in this test drew a button outside its window.
					Assert.Empty(mOutside);

					// After a loose trace from the recent files the explorer shows only its folder, until
					// Browse... picks the folder that holds the jobs.
					string loose = Path.Combine(root, "loose", "t7.sor");
					SorTestFiles.Write(loose, cableId: "C7", fiber: 7);
					MRUToolStripItem mru = Priv.Get<MRUToolStripItem>(form, "mruToolStripItem1");
					mru.AddFile(loose);
					// The recent-files item is found by the Tag holding the trace's full path; the
					// trace lies outside the job.
					mru.MruItem.Owner.Items.Cast<ToolStripItem>().First(i => loose.Equals(i.Tag)).PerformClick();
					List<string> shown = new List<string>();
					Run(() => Modal.Answer(f =>
					{
						if (f.Text == "Browse For Folder")
						{
							// Browse... raises the folder browser, which the same handler answers
							// with the test root.
							ChooseFolder(f, root);
							return true;
						}
						ResultsExplorer ex = f as ResultsExplorer;
						if (ex == null) return false;
						shown.Add(string.Join(",", ex.Results.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text)));
						Modal.Click(ex, "Browse...");
						shown.Add(string.Join(",", ex.Results.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text)));
						ex.Results.Tree.SelectedNode = Modal.Node(ex.Results.Tree.Nodes, mSor2);
						Priv.Get<Button>(ex, "mSelectButton").PerformClick();
						return true;
					}), () => Priv.Get<ToolStripMenuItem>(form, "viewResultsToolStripMenuItem").PerformClick());
					// Before Browse the tree lacks the job; after it the job shows, and the second
					// trace can be picked.
					Assert.DoesNotContain("Job A", shown[0]);
					Assert.Contains("Job A", shown[1]);
					Assert.Contains(mSor2, Traces(form));
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void DoubleClickInAnEditorsTreeSwitchesToTheFilesEditor()
		{
			Ui.Run(() =>
			{
				Setup();
				MainForm form = TestEnv.NewMainForm();
				try
				{
					ClickLauncher(form, "lanladorOTDRTraceViewerButton");
					// The .atd in the trace viewer's tree, the .fbx in the rules editor's tree and
					// a trace in the OPM editor's tree each switch to their own file's editor.
					DoubleClick(Priv.Get<object>(form, "traceNetControl1"), mAtd);
					Assert.Equal("tabRulesEditor", Tab(form));
					Assert.True(RulesHas(form, mAtd));

					DoubleClick(Priv.Get<object>(form, "atdEditor1"), mFbx);
					Assert.Equal("tabOPMEditor", Tab(form));
					Assert.True(OpmRows(form) > 0);

					DoubleClick(Priv.Get<object>(form, "opmEditorPlus1"), mSor2);
					Assert.Equal("tabTraceEditor", Tab(form));
					Assert.Contains(mSor2, Traces(form));
				}
				finally
				{
					form.Dispose();
				}
			});
		}
	}
}
