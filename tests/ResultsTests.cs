using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Jalvinor.CF.Settings;
using Jalvinor.CF.TestData;
using Jalvinor.TRM.DataSelection;
using Jalvinor.TRM.OPMEdit;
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
			SorTestFiles.Write(mSor2, fiber: 2);
			mAtd = Path.Combine(mCable, "C1.atd");
			mFbx = Path.Combine(mCable, "C1.fbx");
			File.Copy(Path.Combine(samples, "Cable 1.atd"), mAtd);
			File.Copy(Path.Combine(samples, "Cable 1.fbx"), mFbx);
			SettingsStore.Set("LastPath", root + "\\");
			return root;
		}

		private static TreeNode Find(TreeNodeCollection nodes, string path)
		{
			foreach (TreeNode node in nodes)
			{
				if (((TreeItem)node.Tag).Filename == path) return node;
				TreeNode found = Find(node.Nodes, path);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>Answers the Results Explorer: records its selection, then selects path and clicks Select (null: Cancel).</summary>
		private static IDisposable Pick(string path, List<string> seen = null)
		{
			return Modal.Answer(f =>
			{
				ResultsExplorer ex = f as ResultsExplorer;
				if (ex == null) return false;
				if (seen != null) seen.Add(ex.Results.ActiveItem == null ? null : ex.Results.ActiveItem.Filename);
				if (path == null)
				{
					Modal.Click(ex, "Cancel");
					return true;
				}
				ex.Results.Tree.SelectedNode = Find(ex.Results.Tree.Nodes, path);
				Priv.Get<Button>(ex, "mSelectButton").PerformClick();
				return true;
			});
		}

		private static void Run(Func<IDisposable> answer, Action action)
		{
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
			Priv.Call(tree, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(Find(tree.Nodes, file), MouseButtons.Left, 2, 0, 0));
			Ui.Pump(200);
		}

		[Fact]
		public void ViewResultsOpensTheSelectionInItsEditor()
		{
			Ui.Run(() =>
			{
				Setup();
				MainForm form = TestEnv.NewMainForm();
				try
				{
					Run(() => Pick(mSor2), () => ClickLauncher(form, "lanladorViewResultsButton"));
					Assert.Equal("tabTraceEditor", Tab(form));
					Assert.Contains(mSor2, Traces(form));

					GoHome(form);
					Run(() => Pick(mAtd), () => Priv.Get<ToolStripMenuItem>(form, "viewResultsToolStripMenuItem").PerformClick());
					Assert.Equal("tabRulesEditor", Tab(form));
					Assert.True(RulesHas(form, mAtd));

					GoHome(form);
					Run(() => Pick(mFbx), () => Priv.Get<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick());
					Assert.Equal("tabOPMEditor", Tab(form));
					Assert.True(OpmRows(form) > 0);

					// From the OPM tab (toolbar shown) a cable folder holding an .fbx: its first trace opens in the
					// trace editor and its .atd in the rules editor.
					ToolStripItem open = Modal.All<ToolStrip>(Priv.Get<Control>(form, "_Main_Toolbars_Dock_Area_Top"))
						.SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "Open");
					Run(() => Pick(mCable), () => open.PerformClick());
					Assert.Equal("tabTraceEditor", Tab(form));
					Assert.Contains(mSor1, Traces(form));
					Assert.True(RulesHas(form, mAtd));

					List<string> before = Traces(form);
					Run(() => Pick(null), () => Priv.Get<ToolStripMenuItem>(form, "viewResultsToolStripMenuItem").PerformClick());
					Assert.Equal("tabTraceEditor", Tab(form));
					Assert.Equal(before, Traces(form));
					Assert.Equal(mCable, SettingsStore.Get("LastPath", ""));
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
