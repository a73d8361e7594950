// Plain stand-in for the trace library's trace viewer (Trace_Net.Forms): draws the loaded traces as
// polylines with their event marks and the A-B cursors, and keeps the viewer's state (traces, active
// trace, zoom, current event, cursors). Not the real analysis engine: it has no event detection
// algorithm; "auto events" only restores the events read from the file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalvinor.CF;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.CF.Settings;
using Jalvinor.CF.TestData;
using Jalvinor.Windows;
using Jalvinor.Windows.Otdr;

namespace Trace_Net.Forms
{
	/// <summary>The traces drawn by the viewer.</summary>
	public class TraceGraph
	{
		public TraceGraph()
		{
			Traces = new CTraces();
		}

		public CTraces Traces { get; private set; }
	}

	/// <summary>The trace viewer.</summary>
	public class TraceNetControl : Control
	{
		/// <summary>Save styles known to SaveFileAs.</summary>
		public static readonly string[] SaveStyles = { "Telcordia .sor, name of your choice", "Telcordia .sor in the job/route/cable folders" };

		private TraceGraph mGraph = new TraceGraph();
		private int mnActive = -1;
		private int mnCurrentEvent = -1;
		private double mfHZoom = 1, mfVZoom = 1, mfLastHZoom = 1, mfLastVZoom = 1;
		private bool mbCursorsShown;
		private double mfCursorA, mfCursorB;
		private DistanceUnitTypes mUnits;
		private Stack<List<CEvent>> mUndo = new Stack<List<CEvent>>();
		private ToolStripMenuItem mEventMenu, mLossMenu;

		public TraceNetControl()
		{
			DoubleBuffered = true;
			BackColor = Color.White;
			ResizeRedraw = true;
		}

		public MRUToolStripItem MRUMenu { get; set; }

		public ToolStripMenuItem EventMenu
		{
			get { return mEventMenu; }
			set { mEventMenu = value; UpdateMenus(); }
		}

		public ToolStripMenuItem LossMenu
		{
			get { return mLossMenu; }
			set { mLossMenu = value; UpdateMenus(); }
		}

		public bool DataChanged { get; set; }

		public TraceGraph TraceMainGraph { get { return mGraph; } }

		/// <summary>All modes share the one list of traces.</summary>
		public TraceGraph GetLink(TraceModes mode)
		{
			return mGraph;
		}

		private CTrace Active { get { return mnActive < 0 ? null : mGraph.Traces[mnActive]; } }

		private CEvent CurrentEvent { get { return Active != null && mnCurrentEvent >= 0 ? Active.Events[mnCurrentEvent] : null; } }

		/// <summary>True when the active trace sits in a cable (.cbl) folder of the results structure.</summary>
		public bool IsStructuredData
		{
			get
			{
				return Active != null && Path.GetFileName(Path.GetDirectoryName(Active.Filename)).EndsWith(".cbl", StringComparison.OrdinalIgnoreCase);
			}
		}

		public void SetDistanceUnits(DistanceUnitTypes units)
		{
			mUnits = units;
			Invalidate();
		}

		public void DoInit()
		{
			DistanceUnitTypes units;
			SetDistanceUnits(Enum.TryParse(SettingsStore.Get("DistanceUnits", ""), out units) ? units : DistanceUnitTypes.Meters);
		}

		public void DoExit()
		{
			mGraph.Traces.Clear();
			mnActive = -1;
			DataChanged = false;
		}

		public void LoadFile(FileItem file)
		{
			DoOpenTrace(file.FileName, file.Type == ResultsItemType.Baseline ? TraceModes.Baseline : TraceModes.Normal);
		}

		public void OpenAsBaseline(TreeItem item)
		{
			string file = item.Filename;
			foreach (FileItem fi in item.Files)
			{
				if (fi.IsTrace)
				{
					file = fi.FileName;
					break;
				}
			}
			DoOpenTrace(file, TraceModes.Baseline);
		}

		/// <summary>Opens a trace; it becomes the active one unless it is a baseline added beside a loaded trace.</summary>
		public void DoOpenTrace(string fileName, TraceModes mode)
		{
			CDrawnTrace trace;
			try
			{
				trace = (CDrawnTrace)General.OpenFile(fileName, true);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Open trace", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			trace.TraceMode = mode;
			mGraph.Traces.Add(trace);
			if (mode != TraceModes.Baseline || mnActive < 0)
			{
				SetActive(mGraph.Traces.Count - 1);
			}
			if (MRUMenu != null)
			{
				MRUMenu.AddFile(fileName);
			}
			UpdateMenus();
			Invalidate();
		}

		/// <summary>Closes the active trace, asking first to save it when modified. False when the user cancels.</summary>
		public bool DoCloseTrace(TraceModes mode)
		{
			CTrace trace = Active;
			if (trace == null)
			{
				return true;
			}
			if (trace.IsDirty)
			{
				DialogResult dr = MessageBox.Show(this, "Save the changes to " + trace.Filename + "?", "Close trace", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dr == DialogResult.Cancel)
				{
					return false;
				}
				if (dr == DialogResult.Yes)
				{
					Save(trace, trace.Filename);
				}
			}
			mGraph.Traces.RemoveAt(mnActive);
			SetActive(Math.Min(mnActive, mGraph.Traces.Count - 1));
			UpdateDataChanged();
			UpdateMenus();
			Invalidate();
			return true;
		}

		public void DoCloseAll()
		{
			while (mGraph.Traces.Count > 0)
			{
				SetActive(mGraph.Traces.Count - 1);
				if (!DoCloseTrace(TraceModes.Normal))
				{
					break;
				}
			}
		}

		/// <summary>Saves the loaded trace of that file name.</summary>
		public void SaveFile(string fileName)
		{
			foreach (CTrace trace in mGraph.Traces)
			{
				if (trace.Filename == fileName)
				{
					Save(trace, fileName);
				}
			}
			UpdateDataChanged();
		}

		/// <summary>Saves every modified trace.</summary>
		public void SaveFiles()
		{
			foreach (CTrace trace in mGraph.Traces)
			{
				if (trace.IsDirty)
				{
					Save(trace, trace.Filename);
				}
			}
			UpdateDataChanged();
		}

		/// <summary>
		/// Saves the active trace under a new name. Style 0 proposes its own folder and name, style 1 the
		/// job/route/cable folders of the results structure named from the trace's information.
		/// </summary>
		public void SaveFileAs(int style)
		{
			CTrace trace = Active;
			if (trace == null)
			{
				return;
			}
			string folder = Path.GetDirectoryName(trace.Filename);
			string name = Path.GetFileName(trace.Filename);
			if (style == 1)
			{
				string root = folder;
				for (string f = folder; !string.IsNullOrEmpty(f); f = Path.GetDirectoryName(f))
				{
					if (f.EndsWith(".job", StringComparison.OrdinalIgnoreCase))
					{
						root = Path.GetDirectoryName(f);
					}
				}
				folder = Path.Combine(root, trace.JobSite + ".job", trace.EndOneSite + "_" + trace.EndTwoSite + ".rte", trace.CableID + ".cbl");
				name = string.Format("{0}-{1}-{2}_{3:000}_{4}.sor", trace.EndOneSite, trace.EndTwoSite, trace.CableID, trace.FiberNumber, trace.Wavelength);
			}
			string file = TextDialog.Ask(this, "Save trace as", "File name:", Path.Combine(folder, name), true);
			if (file == null)
			{
				return;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			if (Save(trace, file))
			{
				trace.Filename = file;
				if (MRUMenu != null)
				{
					MRUMenu.AddFile(file);
				}
			}
			UpdateDataChanged();
			Invalidate();
		}

		/// <summary>Edits the active trace's information.</summary>
		public void DoEditTrace()
		{
			CTrace trace = Active;
			if (trace == null)
			{
				return;
			}
			TraceInfo info = new TraceInfo { JobSite = trace.JobSite, CableID = trace.CableID, EndOneSite = trace.EndOneSite, EndTwoSite = trace.EndTwoSite, FiberNumber = trace.FiberNumber };
			if (PropertyDialog.Edit(this, "Trace information", info))
			{
				trace.JobSite = info.JobSite;
				trace.CableID = info.CableID;
				trace.EndOneSite = info.EndOneSite;
				trace.EndTwoSite = info.EndTwoSite;
				trace.FiberNumber = info.FiberNumber;
				MarkChanged();
			}
		}

		/// <summary>Does one command of the menus and toolbar; unknown commands are ignored.</summary>
		public void ProcessButtonEvent(string command)
		{
			if (command == "Options")
			{
				ViewerOptions options = new ViewerOptions { DistanceUnits = mUnits };
				if (PropertyDialog.Edit(this, "Trace viewer options", options))
				{
					SettingsStore.Set("DistanceUnits", options.DistanceUnits.ToString());
					Distance.GlobalDistanceUnits = options.DistanceUnits;
					SetDistanceUnits(options.DistanceUnits);
				}
				return;
			}
			CTrace trace = Active;
			if (trace == null)
			{
				return;
			}
			switch (command)
			{
				case "PrevFile":
					SetActive(Math.Max(0, mnActive - 1));
					break;
				case "NextFile":
					SetActive(Math.Min(mGraph.Traces.Count - 1, mnActive + 1));
					break;
				case "HorizPlus":
					mfHZoom *= 2;
					break;
				case "HorizMinus":
					mfHZoom = Math.Max(1, mfHZoom / 2);
					break;
				case "VertPlus":
					mfVZoom *= 2;
					break;
				case "VertMinus":
					mfVZoom = Math.Max(1, mfVZoom / 2);
					break;
				case "UnZoom":
					mfLastHZoom = mfHZoom;
					mfLastVZoom = mfVZoom;
					mfHZoom = mfVZoom = 1;
					break;
				case "ReZoom":
					mfHZoom = mfLastHZoom;
					mfVZoom = mfLastVZoom;
					break;
				case "PrevEvent":
					mnCurrentEvent = Math.Max(Math.Min(0, trace.Events.Count - 1), mnCurrentEvent - 1);
					break;
				case "NextEvent":
					mnCurrentEvent = Math.Min(trace.Events.Count - 1, mnCurrentEvent + 1);
					break;
				case "A-B Cursor":
					mbCursorsShown = !mbCursorsShown;
					break;
				case "AddEvent":
					CEvent added = new CEvent { Position = mfCursorA, Type = "0A9999" };
					int at = 0;
					while (at < trace.Events.Count && trace.Events[at].Position <= mfCursorA)
					{
						at++;
					}
					trace.Events.Insert(at, added);
					mnCurrentEvent = at;
					MarkChanged();
					break;
				case "DeleteEvent":
					if (CurrentEvent != null)
					{
						mUndo.Push(new List<CEvent>(trace.Events));
						trace.Events.RemoveAt(mnCurrentEvent);
						mnCurrentEvent = Math.Min(mnCurrentEvent, trace.Events.Count - 1);
						MarkChanged();
					}
					break;
				case "DeleteAllEvents":
					mUndo.Push(new List<CEvent>(trace.Events));
					trace.Events.Clear();
					mnCurrentEvent = -1;
					MarkChanged();
					break;
				case "RestoreEvent":
					if (mUndo.Count > 0)
					{
						trace.Events.Clear();
						trace.Events.AddRange(mUndo.Pop());
						mnCurrentEvent = Math.Min(mnCurrentEvent, trace.Events.Count - 1);
						MarkChanged();
					}
					break;
				case "AutoEvents":
				case "ReCalc":
					trace.Events.Clear();
					trace.FileEvents.ForEach(ev => trace.Events.Add(ev.Clone()));
					mnCurrentEvent = -1;
					mUndo.Clear();
					MarkChanged();
					break;
				case "RestoreLSADefaults":
					foreach (CEvent ev in trace.Events)
					{
						ev.LossMethod = "LS";
					}
					MarkChanged();
					break;
				case "TwoPoint":
				case "Single":
				case "Multiple":
				case "Attenuation":
				case "Start":
				case "End":
					if (CurrentEvent != null)
					{
						CurrentEvent.LossMethod = LossMethodCode(command);
						MarkChanged();
					}
					break;
				case "EditComment":
					if (CurrentEvent != null)
					{
						string comment = TextDialog.Ask(this, "Event comment", "Comment:", CurrentEvent.Comment, false);
						if (comment != null)
						{
							CurrentEvent.Comment = comment;
							MarkChanged();
						}
					}
					break;
			}
			Invalidate();
		}

		/// <summary>The two-character loss technique written for each loss method command.</summary>
		private static string LossMethodCode(string command)
		{
			switch (command)
			{
				case "TwoPoint": return "2P";
				case "Single": return "LS";
				case "Multiple": return "LM";
				case "Attenuation": return "AT";
				case "Start": return "ST";
				default: return "EN";
			}
		}

		private void SetActive(int index)
		{
			if (index != mnActive)
			{
				mUndo.Clear();
			}
			mnActive = index;
			mnCurrentEvent = -1;
			double span = Span();
			mfCursorA = span / 4;
			mfCursorB = span * 3 / 4;
		}

		private void MarkChanged()
		{
			Active.IsDirty = true;
			DataChanged = true;
			Invalidate();
		}

		private void UpdateDataChanged()
		{
			DataChanged = mGraph.Traces.Exists(t => t.IsDirty);
		}

		private void UpdateMenus()
		{
			if (mEventMenu != null)
			{
				mEventMenu.Enabled = mGraph.Traces.Count > 0;
			}
			if (mLossMenu != null)
			{
				mLossMenu.Enabled = mGraph.Traces.Count > 0;
			}
		}

		private bool Save(CTrace trace, string fileName)
		{
			bool ok = true;
			General.SaveFile(trace, fileName, ref ok);
			if (ok)
			{
				trace.IsDirty = false;
				trace.FileEvents = trace.Events.ConvertAll(ev => ev.Clone());
			}
			return ok;
		}

		/// <summary>Distance covered by the longest loaded trace, metres.</summary>
		private double Span()
		{
			double span = 1;
			foreach (CTrace t in mGraph.Traces)
			{
				span = Math.Max(span, (t.DataPoints.Count - 1) * t.SampleSpacing);
			}
			return span;
		}

		private static double Level(CTrace t, double position)
		{
			if (t.DataPoints.Count == 0)
			{
				return 0;
			}
			int i = (int)(position / t.SampleSpacing);
			return t.DataPoints[Math.Max(0, Math.Min(t.DataPoints.Count - 1, i))];
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			CTrace active = Active;
			if (active == null)
			{
				g.DrawString("No trace loaded", Font, Brushes.Gray, 10, 10);
				return;
			}
			Rectangle plot = new Rectangle(40, 40, Math.Max(1, Width - 60), Math.Max(1, Height - 70));
			g.DrawRectangle(Pens.LightGray, plot);

			// Visible window: the zoom shrinks it around the current event (else cursor A) and around the
			// middle level of the points in that horizontal range, within the data's range.
			double span = Span();
			double width = span / mfHZoom;
			double center = CurrentEvent != null ? CurrentEvent.Position : mfCursorA;
			double x0 = Math.Max(0, Math.Min(span - width, center - width / 2));
			double min = double.MaxValue, max = double.MinValue;
			List<double> visible = new List<double>();
			foreach (CTrace t in mGraph.Traces)
			{
				for (int i = 0; i < t.DataPoints.Count; i++)
				{
					double d = t.DataPoints[i];
					min = Math.Min(min, d);
					max = Math.Max(max, d);
					if (i * t.SampleSpacing >= x0 && i * t.SampleSpacing <= x0 + width)
					{
						visible.Add(d);
					}
				}
			}
			if (min >= max)
			{
				min -= 1;
				max += 1;
			}
			double height = (max - min) / mfVZoom;
			visible.Sort();
			double middle = visible.Count > 0 ? visible[visible.Count / 2] : (max + min) / 2;
			double y0 = Math.Max(min, Math.Min(max - height, middle - height / 2));
			Func<double, float> px = x => (float)(plot.Left + (x - x0) / width * plot.Width);
			Func<double, float> py = y => (float)(plot.Bottom - (y - y0) / height * plot.Height);

			g.SetClip(plot);
			foreach (CTrace t in mGraph.Traces)
			{
				if (t.DataPoints.Count < 2)
				{
					continue;
				}
				int step = Math.Max(1, t.DataPoints.Count / 2000);
				List<PointF> points = new List<PointF>();
				for (int i = 0; i < t.DataPoints.Count; i += step)
				{
					points.Add(new PointF(px(i * t.SampleSpacing), py(t.DataPoints[i])));
				}
				Color color = t == active ? Color.Blue : ((CDrawnTrace)t).TraceMode == TraceModes.Baseline ? Color.Green : Color.Gray;
				using (Pen pen = new Pen(color))
				{
					g.DrawLines(pen, points.ToArray());
				}
			}
			for (int i = 0; i < active.Events.Count; i++)
			{
				float x = px(active.Events[i].Position);
				float y = py(Level(active, active.Events[i].Position));
				g.DrawLine(i == mnCurrentEvent ? Pens.Red : Pens.Black, x, y - 12, x, y + 12);
				g.DrawString((i + 1).ToString(), Font, Brushes.Black, x + 2, y - 24);
			}
			if (mbCursorsShown)
			{
				g.DrawLine(Pens.Orange, px(mfCursorA), plot.Top, px(mfCursorA), plot.Bottom);
				g.DrawLine(Pens.Purple, px(mfCursorB), plot.Top, px(mfCursorB), plot.Bottom);
				g.DrawString("A", Font, Brushes.Orange, px(mfCursorA) + 2, plot.Top + 2);
				g.DrawString("B", Font, Brushes.Purple, px(mfCursorB) + 2, plot.Top + 2);
			}
			g.ResetClip();

			string text = Path.GetFileName(active.Filename) + (active.IsDirty ? " *" : "");
			if (mbCursorsShown)
			{
				text += string.Format("   A: {0:0.###}  B: {1:0.###}  A-B: {2:0.###} {3}   {4:0.###} dB", Distance.FromMeters(mfCursorA, mUnits),
					Distance.FromMeters(mfCursorB, mUnits), Distance.FromMeters(mfCursorB - mfCursorA, mUnits), mUnits, Level(active, mfCursorA) - Level(active, mfCursorB));
			}
			g.DrawString(text, Font, Brushes.Black, 10, 10);
		}

		/// <summary>The trace information edited by DoEditTrace.</summary>
		private class TraceInfo
		{
			public string JobSite { get; set; }
			public string CableID { get; set; }
			public string EndOneSite { get; set; }
			public string EndTwoSite { get; set; }
			public uint FiberNumber { get; set; }
		}

		private class ViewerOptions
		{
			public DistanceUnitTypes DistanceUnits { get; set; }
		}

		/// <summary>A PropertyGrid over an object, with OK and Cancel.</summary>
		private static class PropertyDialog
		{
			public static bool Edit(IWin32Window owner, string title, object data)
			{
				using (Form form = NewDialog(title, 360, 300))
				{
					PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = data, ToolbarVisible = false };
					form.Controls.Add(grid);
					grid.BringToFront();
					return form.ShowDialog(owner) == DialogResult.OK;
				}
			}
		}

		/// <summary>One line of text, with OK and Cancel and, for file names, a browse button.</summary>
		private static class TextDialog
		{
			public static string Ask(IWin32Window owner, string title, string label, string text, bool browse)
			{
				using (Form form = NewDialog(title, 460, 120))
				{
					form.Controls.Add(new Label { Text = label, Left = 8, Top = 12, AutoSize = true });
					TextBox box = new TextBox { Text = text, Left = 8, Top = 32, Width = browse ? 400 : 430, Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
					form.Controls.Add(box);
					if (browse)
					{
						Button browseButton = new Button { Text = "...", Left = 412, Top = 30, Width = 26, Anchor = AnchorStyles.Right | AnchorStyles.Top };
						browseButton.Click += delegate
						{
							using (SaveFileDialog dlg = new SaveFileDialog { FileName = box.Text, Filter = "Trace files (*.sor)|*.sor" })
							{
								if (dlg.ShowDialog(form) == DialogResult.OK)
								{
									box.Text = dlg.FileName;
								}
							}
						};
						form.Controls.Add(browseButton);
					}
					return form.ShowDialog(owner) == DialogResult.OK ? box.Text : null;
				}
			}
		}

		private static Form NewDialog(string title, int width, int height)
		{
			Form form = new Form { Text = title, ClientSize = new Size(width, height), FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			form.Controls.Add(buttons);
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			return form;
		}
	}
}
