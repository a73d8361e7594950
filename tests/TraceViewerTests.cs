/*
 * Drives the main window's trace viewer through its menus, toolbar buttons and results tree,
 * reaching private controls by reflection and answering each dialog in turn with small actions.
 * Every test passes Start to Test, so each test begins with three fresh .sor files and a stored
 * LastPath. Test runs the body on the UI thread with the form and its viewer and disposes the form
 * afterwards. Assertions read the viewer's trace list, its active trace, pixel counts of a color
 * and files read back from disk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Jalvinor.CF;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.CF.Settings;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.DataSelection;
using Jalvinor.TRM.TraceView.Controls;
using Jalvinor.Windows.Controls.ResultsManager;
using Jalvinor.Windows.Otdr;
using Trace_Net.Forms;
using Xunit;

namespace Jalvinor.TRM.Tests
{
	public class TraceViewerTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so these paths, filled in by Start, belong to
		/// the running test.
		/// </summary>
		private string mRoot, mCable, mSor1, mSor2, mLoose;

		/// <summary>Two traces in a job/route/cable folder and one loose trace; LastPath at the root. Shows MainForm.</summary>
		private MainForm Start()
		{
			mRoot = TestEnv.Reset();
			mCable = Path.Combine(mRoot, "J1.job", "A_B.rte", "C1.cbl");
			mSor1 = Path.Combine(mCable, "A-B-C1_001_1550.sor");
			mSor2 = Path.Combine(mCable, "A-B-C1_002_1550.sor");
			// Outside any .job folder; its cable C7 and fiber 7 reappear in the path the convert
			// test expects.
			mLoose = Path.Combine(mRoot, "loose", "t7.sor");
			SorTestFiles.Write(mSor1);
			SorTestFiles.Write(mSor2, fiber: 2);
			SorTestFiles.Write(mLoose, cableId: "C7", fiber: 7);
			SettingsStore.Set("LastPath", mRoot + Path.DirectorySeparatorChar);
			return TestEnv.NewMainForm();
		}

		/// <summary>
		/// start is a delegate so that the form is built on the UI thread inside Ui.Run; disposing
		/// in finally keeps a failed assertion from leaving the window open for the next test.
		/// </summary>
		private static void Test(Func<MainForm> start, Action<MainForm, TraceNetControl> body)
		{
			Ui.Run(() =>
			{
				MainForm form = start();
				try
				{
					body(form, Priv.Get<TraceNetControlPlus>(form, "traceNetControl1").TraceNet);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		private static void Menu(MainForm form, string name)
		{
			// Menu items are found by field name, the given name plus ToolStripMenuItem; the pump
			// lets the click's follow-up messages run before the test asserts.
			Priv.Get<ToolStripMenuItem>(form, name + "ToolStripMenuItem").PerformClick();
			Ui.Pump(50);
		}

		private static void Tool(MainForm form, string key)
		{
			// The toolbar can sit anywhere under the form, so it is searched by name; an unknown
			// key makes Items[key] null and the click throws. Unlike Menu, no pump follows.
			Modal.All<ToolStrip>(form).First(s => s.Name == "tbTraceTools").Items[key].PerformClick();
		}

		/// <summary>Shows the viewer (home button) and double-clicks the file in its results selector.</summary>
		private static void Open(MainForm form, string file)
		{
			// OnClick is protected, so it is reached through reflection rather than PerformClick.
			Priv.Call(Priv.Get<Control>(form, "lanladorOTDRTraceViewerButton"), "OnClick", EventArgs.Empty);
			TreeView tree = Priv.Get<TraceNetControlPlus>(form, "traceNetControl1").Results.ResultsTree.Tree;
			TreeNode node = Modal.Node(tree.Nodes, file);
			Priv.Call(tree, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
			Ui.Pump(100);
		}

		private static CTrace Active(TraceNetControl v)
		{
			return Priv.Get<CTrace>(v, "Active");
		}

		private static List<string> Names(TraceNetControl v)
		{
			return v.TraceMainGraph.Traces.Select(t => t.Filename).ToList();
		}

		/// <summary>How many pixels of the viewer's picture are in the given color (the active trace: blue).</summary>
		private static int Pixels(TraceNetControl v, Color color)
		{
			using (Bitmap bmp = new Bitmap(v.Width, v.Height))
			{
				// Only exact ARGB matches count, so blended edge shades of the color add nothing.
				v.DrawToBitmap(bmp, new Rectangle(0, 0, v.Width, v.Height));
				int n = 0;
				for (int x = 0; x < bmp.Width; x++)
					for (int y = 0; y < bmp.Height; y++)
						if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb()) n++;
				return n;
			}
		}

		/// <summary>Answers the dialogs in turn: each answer handles one form.</summary>
		private static IDisposable Answer(params Action<Form>[] answers)
		{
			// next is shared by every dialog of this answer set, so the n-th dialog gets the n-th
			// action; one dialog more than there are actions makes answers[next++] throw.
			int next = 0;
			return Modal.Answer(f =>
			{
				answers[next++](f);
				return true;
			});
		}

		private static Action<Form> Click(string button, List<string> texts = null)
		{
			return f =>
			{
				if (texts != null) texts.Add(Modal.Text(f));
				Modal.Click(f, button);
			};
		}

		private static Action<Form> Type(string text)
		{
			return f =>
			{
				// With null the dialog's proposed text stays and only OK is clicked; Single
				// requires exactly one TextBox on the dialog.
				Modal.All<TextBox>(f).Single().Text = text ?? Modal.All<TextBox>(f).Single().Text;
				Modal.Click(f, "OK");
			};
		}

		/// <summary>Sets properties (name, value, ...) of a PropertyGrid dialog's object and clicks OK.</summary>
		private static Action<Form> Grid(params object[] values)
		{
			return f =>
			{
				object o = Modal.All<PropertyGrid>(f).Single().SelectedObject;
				// Values come in name/value pairs: Grid("CableID", "C9", "FiberNumber", 9u) sets
				// two properties. Reflection does not convert, so each value must already have the
				// property's type, hence 9u and not 9.
				for (int i = 0; i < values.Length; i += 2)
					o.GetType().GetProperty((string)values[i]).SetValue(o, values[i + 1]);
				Modal.Click(f, "OK");
			};
		}

		private static Action<Form> Pick(string path)
		{
			return f =>
			{
				ResultsExplorer ex = (ResultsExplorer)f;
				ex.Results.Tree.SelectedNode = Modal.Node(ex.Results.Tree.Nodes, path);
				Priv.Get<Button>(ex, "mSelectButton").PerformClick();
			};
		}

		[Fact]
		public void ViewerShowsTracesOpenedFromItsTree()
		{
			Test(Start, (form, v) =>
			{
				UltraTabControl tabs = Priv.Get<UltraTabControl>(form, "TabControl");
				// The menu command switches to the viewer tab; going back home lets the next step
				// show that opening a file switches again.
				Menu(form, "oTDRTraceViewer");
				Assert.Equal("tabTraceEditor", tabs.SelectedTab.Key);
				tabs.SelectedTab = tabs.Tabs["tabHome"];

				Open(form, mSor1);
				Assert.Equal("tabTraceEditor", tabs.SelectedTab.Key);
				Assert.Equal(new[] { mSor1 }, Names(v));
				Assert.True(Pixels(v, Color.Blue) > 100);
				Assert.Equal(TraceModes.Normal, ((CDrawnTrace)Active(v)).TraceMode);
				Assert.True(Priv.Get<ToolStripMenuItem>(form, "lossMethodToolStripMenuItem").Enabled);
				Assert.True(Priv.Get<ToolStripMenuItem>(form, "saveAsToolStripMenuItem").Enabled);
				// mSor1 lies inside the job/route/cable folders, and for it convert is disabled.
				Assert.False(Priv.Get<ToolStripMenuItem>(form, "convertToolStripMenuItem").Enabled);
			});
		}

		[Fact]
		public void SetAsBaselineAddsATraceLeftOutOfReportsAndFilesSwitchBetweenTraces()
		{
			Test(Start, (form, v) =>
			{
				Open(form, mSor1);
				using (Answer(Pick(mSor2)))
					Menu(form, "setAsBaseline");
				Assert.Equal(new[] { mSor1, mSor2 }, Names(v));
				// The picked trace is added second as a baseline, so only the opened trace stays
				// in Normal mode and active.
				Assert.Equal(TraceModes.Baseline, ((CDrawnTrace)v.TraceMainGraph.Traces[1]).TraceMode);
				Assert.Equal(1, v.TraceMainGraph.Traces.Count(t => ((CDrawnTrace)t).TraceMode == TraceModes.Normal));
				Assert.Equal(mSor1, Active(v).Filename);

				Tool(form, "NextFile");
				Assert.Equal(mSor2, Active(v).Filename);
				// A second NextFile at the last trace keeps mSor2 active: stepping does not wrap
				// round.
				Tool(form, "NextFile");
				Assert.Equal(mSor2, Active(v).Filename);
				Tool(form, "PrevFile");
				Assert.Equal(mSor1, Active(v).Filename);
			});
		}

		[Fact]
		public void EventCommandsEditTheActiveTraceAndSaveWritesThemToKeyEvents()
		{
			Test(Start, (form, v) =>
			{
				Open(form, mSor1);
				CTrace trace = Active(v);
				// Two next-event steps, by menu and by toolbar, leave index 1 selected, as the
				// comment edit shows; moving alone sets no DataChanged.
				Menu(form, "nextEvent");
				Tool(form, "NextEvent");
				Assert.False(v.DataChanged);
				using (Answer(Type("second")))
					Menu(form, "editComment");
				Assert.Equal("second", trace.Events[1].Comment);
				Menu(form, "previousEvent");
				Menu(form, "multipleEvent");
				// Previous event went back to index 0, so the loss method changes on the splice.
				Assert.Equal("LM", trace.Events[0].LossMethod);

				// Cursor A starts a quarter along the 2990 m trace: the new event goes first.
				Menu(form, "addEvent");
				// A quarter of 2990 m is 747.5, and the int cast gives 747; the saved check below
				// allows 747 to 748.
				Assert.Equal(new[] { 747, 1000, 2000, 2500 }, trace.Events.Select(e => (int)e.Position));
				Assert.True(trace.IsDirty && v.DataChanged);
				string[] methods = { "singleEvent", "multipleEvent", "fiberAttenuation", "start", "end", "twoPoint" };
				string[] codes = { "LS", "LM", "AT", "ST", "EN", "2P" };
				// Commands and codes pair by index; each command sets its code on the new event,
				// still selected at index 0.
				for (int i = 0; i < methods.Length; i++)
				{
					Menu(form, methods[i]);
					Assert.Equal(codes[i], trace.Events[0].LossMethod);
				}
				using (Answer(Type("patch cord")))
					Menu(form, "editComment");
				Assert.Equal("patch cord", trace.Events[0].Comment);

				// Delete, delete all, then each restore undoes the last deletion.
				Menu(form, "delete");
				Assert.Equal(3, trace.Events.Count);
				Menu(form, "deleteAllEvents");
				Assert.Empty(trace.Events);
				Menu(form, "restoreEvent");
				Assert.Equal(3, trace.Events.Count);
				Menu(form, "restoreEvent");
				Assert.Equal(4, trace.Events.Count);
				// A third restore finds no deletion left, and the count stays four.
				Menu(form, "restoreEvent");
				Assert.Equal(4, trace.Events.Count);

				Menu(form, "save");
				Assert.False(trace.IsDirty || v.DataChanged);
				// Read back from disk, so this checks what save wrote rather than the object in
				// memory.
				CTrace saved = Trace_Net.General.OpenFile(mSor1, true);
				Assert.Equal(4, saved.Events.Count);
				Assert.InRange(saved.Events[0].Position, 747, 748);
				Assert.Equal("patch cord", saved.Events[0].Comment);
				Assert.Equal("2P", saved.Events[0].LossMethod);
			});
		}

		[Fact]
		public void ViewCommandsZoomAndShowCursorsAndAutoEventsRestoreTheFilesEvents()
		{
			Test(Start, (form, v) =>
			{
				Open(form, mSor1);
				CTrace trace = Active(v);
				int before = Pixels(v, Color.Blue);
				Menu(form, "zoomInHorizontally");
				Tool(form, "HorizPlus");
				Menu(form, "zoomOutHorizontally");
				Menu(form, "zoomInVertically");
				Tool(form, "VertPlus");
				Tool(form, "VertMinus");
				// Zoomed in, the trace in view is still drawn.
				int zoomed = Pixels(v, Color.Blue);
				Assert.True(zoomed > 100);
				Assert.NotEqual(before, zoomed);
				Menu(form, "unZoom");
				Assert.Equal(before, Pixels(v, Color.Blue));
				Tool(form, "ReZoom");
				// unZoom returns to the exact full-view count and ReZoom to the exact zoomed
				// count, so ReZoom brings back the last zoom.
				Assert.Equal(zoomed, Pixels(v, Color.Blue));
				Menu(form, "aBCursor");
				Assert.True(Pixels(v, Color.Orange) > 0);
				Tool(form, "A-B Cursor");
				Assert.Equal(0, Pixels(v, Color.Orange));
				// A key of no toolbar button reaches the viewer through the same handler and is ignored.
				Priv.Call(form, "ToolbarManager_ToolClick", null, new ToolClickEventArgs(new ButtonTool("Transfer")));
				Assert.False(v.DataChanged);

				Menu(form, "deleteAllEvents");
				Menu(form, "autoEvents");
				Assert.Equal(new[] { 1000, 2000, 2500 }, trace.Events.Select(e => (int)e.Position));
				Assert.Equal("splice", trace.Events[0].Comment);
				Menu(form, "addEvent");
				Menu(form, "reCalc");
				// After an added event, reCalc is asserted to leave three events, with the
				// connector at 2000 m still second and still 2P.
				Assert.Equal(3, trace.Events.Count);
				Assert.Equal("2P", trace.Events[1].LossMethod);
				Menu(form, "rEstoreLSADefaults");
				Assert.True(trace.Events.All(e => e.LossMethod == "LS"));
				Assert.True(v.DataChanged);

				// Tools > Options on the viewer's tab sets the program's distance units.
				using (Answer(Grid("DistanceUnits", DistanceUnitTypes.Kilometers)))
					Menu(form, "reportOptions");
				Assert.Equal(DistanceUnitTypes.Kilometers, TRMRegistry.DistanceUnits);
			});
		}

		[Fact]
		public void EditFileInfoSavesAndSaveAsAndConvertWriteNewTraces()
		{
			Test(Start, (form, v) =>
			{
				Open(form, mSor1);
				using (Answer(Grid("CableID", "C9", "FiberNumber", 9u)))
					Menu(form, "editFileInfo");
				Menu(form, "save");
				// The grid change lived only in memory until the save; reopening the file checks
				// that it was written.
				CTrace reopened = Trace_Net.General.OpenFile(mSor1, true);
				Assert.Equal("C9", reopened.CableID);
				Assert.Equal(9u, reopened.FiberNumber);

				string copy = Path.Combine(mCable, "copy.sor");
				using (Answer(Type(copy)))
					Menu(form, "saveAs");
				// Save As puts the copy in place of the opened trace in the viewer's list.
				Assert.Equal(new[] { copy }, Names(v));
				Assert.Equal("C9", Trace_Net.General.OpenFile(copy, true).CableID);

				// Convert: the style chooser's job-structure style proposes the folders from the trace's information.
				Open(form, mLoose);
				Assert.False(v.IsStructuredData);
				using (Answer(f =>
				{
					// ElementAt(1) is the second radio button in Modal.All's depth-first order;
					// Type(null) then accepts the proposed path unchanged.
					Modal.All<RadioButton>((StyleChooser)f).ElementAt(1).Checked = true;
					Modal.Click(f, "OK");
				}, Type(null)))
					Menu(form, "convert");
				// Built from the loose trace's information: job J1, ends A and B, cable C7, fiber
				// 7 padded to 007 and wavelength 1550, all under the trace's own folder.
				string converted = Path.Combine(mRoot, "loose", "J1.job", "A_B.rte", "C7.cbl", "A-B-C7_007_1550.sor");
				Assert.Equal(new[] { converted }, Names(v));
				Assert.True(v.IsStructuredData);
				Assert.Equal(7u, Trace_Net.General.OpenFile(converted, true).FiberNumber);
			});
		}

		[Fact]
		public void CloseAndCloseAllAskToSaveAModifiedTraceAndCancelKeepsIt()
		{
			// Filled only by the two prompts answered through Click with a list: the Cancel on
			// close and the Yes on close all.
			List<string> asked = new List<string>();
			Test(Start, (form, v) =>
			{
				Open(form, mSor1);
				Menu(form, "addEvent");
				using (Answer(Click("Cancel", asked)))
					Menu(form, "close");
				Assert.Equal(new[] { mSor1 }, Names(v));
				// No closes the trace without saving, so the file keeps its three events.
				using (Answer(Click("No")))
					Menu(form, "close");
				Assert.Empty(Names(v));
				Assert.Equal(3, Trace_Net.General.OpenFile(mSor1, true).Events.Count);

				Open(form, mSor1);
				Menu(form, "addEvent");
				using (Answer(Pick(mSor2)))
					Menu(form, "setAsBaseline");
				using (Answer(Click("Cancel")))
					Menu(form, "closeAll");
				// Cancel left only the modified trace; the unmodified baseline closed without a
				// prompt.
				Assert.Equal(new[] { mSor1 }, Names(v));
				using (Answer(Click("Yes", asked)))
					Menu(form, "closeAll");
				Assert.Empty(Names(v));
				Assert.False(v.DataChanged);
				Assert.Equal(4, Trace_Net.General.OpenFile(mSor1, true).Events.Count);
			});
			Assert.Equal(2, asked.Count);
			Assert.All(asked, text => Assert.Contains(mSor1, text));
		}

		[Fact]
		public void ExitListsTheUnsavedTracesAndSavesTheCheckedOnes()
		{
			List<string> listed = new List<string>();
			Test(Start, (form, v) =>
			{
				Open(form, mSor1);
				Menu(form, "addEvent");
				using (Answer(f =>
				{
					// Each row of the exit dialog is read as type:file before Yes answers it.
					listed.AddRange(((SaveOnExit)f).Rows.Cast<DataRow>().Select(r => r["TypeCol"] + ":" + r["FileCol"]));
					Modal.Click(f, "Yes");
				}))
				{
					// Closing the form raises the exit dialog; the pump lets the answer and the
					// save run while the responder is still active.
					form.Close();
					Ui.Pump(100);
				}
			});
			Assert.Equal(new[] { "Trace:" + mSor1 }, listed);
			Assert.Equal(4, Trace_Net.General.OpenFile(mSor1, true).Events.Count);
		}
	}
}
