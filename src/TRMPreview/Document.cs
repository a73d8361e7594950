using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Jalvinor.CF.IO.OPM.Fbx;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.CF.TestData;
using Jalvinor.TRM.AppSettings;

namespace Jalvinor.TRM.TRMPreview
{
	/// <summary>
	/// A report: the data it holds, printed through its templates, each template from a new page.
	/// Template format (an XML file of the program's own):
	/// <code>
	/// &lt;Template Title="Report title"&gt;
	///   &lt;Section Items="Traces|Overlay|OPM|Job" Heading="Member" Graph="true"&gt;
	///     &lt;Field Name="Member" Label="Printed label" Format="0.00" Fields="Sub,Members"/&gt;
	///   &lt;/Section&gt;
	/// &lt;/Template&gt;
	/// </code>
	/// A section is printed once per item: Traces = each trace; Overlay = all traces together (once);
	/// OPM = each OPM report; Job = each row of the "Job" table of Data. Heading names the
	/// member printed in bold above the item (a path as its file name), Graph="true" draws the item's trace(s). A field prints
	/// "Label: value" of the item's property (a Job column; else the UserData entry) of that name, with
	/// Format for real numbers; a list (e.g. Events) prints one line per element with the members in Fields.
	/// </summary>
	public class Document : PrintDocument
	{
		public enum CulturePath { culture }

		/// <summary>One printed line, or a graph when Graph is set.</summary>
		private class Line
		{
			public string Text = "";
			public Font Font;
			public List<CTrace> Graph;
			public float Height { get { return Graph != null ? 300f : Font.GetHeight(100f) + 4f; } }
			public override string ToString() { return Text; }
		}

		private static readonly Font mTitleFont = new Font("Arial", 16f, FontStyle.Bold);
		private static readonly Font mHeadingFont = new Font("Arial", 10f, FontStyle.Bold);
		private static readonly Font mTextFont = new Font("Arial", 9f);
		private static readonly Color[] mColors = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown };

		private List<List<Line>> mPages = new List<List<Line>>();
		private Rectangle mBounds;
		private int mnPrintPage;

		public Document()
		{
			UserData = new Dictionary<string, object>();
			Data = new DataSet();
			Templates = new List<string>();
			OPMReports = new Dictionary<string, OPMReport>();
			Traces = new CTraces();
		}

		public Dictionary<string, object> UserData { get; private set; }
		public DataSet Data { get; private set; }
		/// <summary>Full paths of the template files.</summary>
		public List<string> Templates { get; private set; }
		public Dictionary<string, OPMReport> OPMReports { get; private set; }
		/// <summary>The traces printed by Traces and Overlay sections.</summary>
		public CTraces Traces { get; private set; }

		/// <summary>Adds the job's name and folder to the "Job" table of Data.</summary>
		public void LoadJobs(JobClass job)
		{
			if (job == null) return;
			DataTable table = Data.Tables["Job"];
			if (table == null)
			{
				table = Data.Tables.Add("Job");
				table.Columns.Add("Name");
				table.Columns.Add("Folder");
			}
			table.Rows.Add(Path.GetFileNameWithoutExtension(job.Filename.TrimEnd('\\', '/')), job.Filename);
		}

		/// <summary>Adds templates named relative to the report language's template folder.</summary>
		public void LoadTemplates(string[] names, CulturePath path)
		{
			foreach (string name in names)
			{
				Templates.Add(Path.Combine(TRMRegistry.ReportCultureTemplatePath, name.Replace('\\', Path.DirectorySeparatorChar)));
			}
		}

		/// <summary>Lays the report out on pages whose printable area is bounds (hundredths of an inch); returns the page count.</summary>
		public int BuildPages(Rectangle bounds)
		{
			mBounds = bounds;
			mPages = new List<List<Line>>();
			foreach (string template in Templates)
			{
				List<Line> page = new List<Line>();
				mPages.Add(page);
				float used = 0;
				foreach (Line line in BuildLines(template))
				{
					if (used + line.Height > bounds.Height && page.Count > 0)
					{
						page = new List<Line>();
						mPages.Add(page);
						used = 0;
					}
					page.Add(line);
					used += line.Height;
				}
			}
			return mPages.Count;
		}

		/// <summary>Draws page (0-based) of the last BuildPages.</summary>
		public void DrawPage(Graphics g, int page)
		{
			float y = mBounds.Top;
			foreach (Line line in mPages[page])
			{
				if (line.Graph != null)
				{
					DrawGraph(g, new RectangleF(mBounds.Left, y + 5, mBounds.Width, line.Height - 25), line.Graph);
				}
				else
				{
					g.DrawString(line.Text, line.Font, Brushes.Black, mBounds.Left, y);
				}
				y += line.Height;
			}
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			mnPrintPage = 0;
			base.OnBeginPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			if (mnPrintPage == 0 && BuildPages(e.MarginBounds) == 0)
			{
				return;
			}
			DrawPage(e.Graphics, mnPrintPage++);
			e.HasMorePages = mnPrintPage < mPages.Count;
			base.OnPrintPage(e);
		}

		private List<Line> BuildLines(string template)
		{
			List<Line> lines = new List<Line>();
			XElement root = XDocument.Load(template).Root;
			lines.Add(new Line { Text = (string)root.Attribute("Title") ?? "", Font = mTitleFont });
			foreach (XElement section in root.Elements("Section"))
			{
				foreach (object item in Items((string)section.Attribute("Items")))
				{
					string heading = (string)section.Attribute("Heading");
					if (heading != null)
					{
						lines.Add(new Line { Text = Path.GetFileName(Format(Value(item, heading), null)), Font = mHeadingFont });
					}
					if ((string)section.Attribute("Graph") == "true")
					{
						lines.Add(new Line { Graph = item is CTraces ? (CTraces)item : new List<CTrace> { (CTrace)item } });
					}
					foreach (XElement field in section.Elements("Field"))
					{
						AddField(lines, item, field);
					}
				}
			}
			return lines;
		}

		private void AddField(List<Line> lines, object item, XElement field)
		{
			string label = (string)field.Attribute("Label") ?? (string)field.Attribute("Name");
			string format = (string)field.Attribute("Format");
			object value = Value(item, (string)field.Attribute("Name"));
			if (value is IEnumerable && !(value is string))
			{
				string[] members = ((string)field.Attribute("Fields") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				int n = 0;
				foreach (object element in (IEnumerable)value)
				{
					string text = string.Join(", ", members.Select(m => m + " " + Format(Value(element, m), format)).ToArray());
					lines.Add(new Line { Text = "    " + label + " " + (++n) + ": " + text, Font = mTextFont });
				}
				return;
			}
			lines.Add(new Line { Text = "    " + label + ": " + Format(value, format), Font = mTextFont });
		}

		private IEnumerable<object> Items(string kind)
		{
			switch (kind)
			{
				case "Traces":
					return Traces.Cast<object>();
				case "Overlay":
					return Traces.Count > 0 ? new object[] { Traces } : new object[0];
				case "OPM":
					return OPMReports.Values.Cast<object>();
				case "Job":
					return Data.Tables.Contains("Job") ? Data.Tables["Job"].Rows.Cast<object>() : new object[0];
			}
			return new object[0];
		}

		private object Value(object item, string name)
		{
			DataRow row = item as DataRow;
			if (row != null && row.Table.Columns.Contains(name))
			{
				return row[name];
			}
			System.Reflection.PropertyInfo property = item.GetType().GetProperty(name);
			if (property != null)
			{
				return property.GetValue(item, null);
			}
			object value;
			return UserData.TryGetValue(name, out value) ? value : null;
		}

		private static string Format(object value, string format)
		{
			return value is double && format != null ? ((double)value).ToString(format) : Convert.ToString(value);
		}

		/// <summary>Draws the traces' levels (dB) against distance in the rectangle, one color each.</summary>
		private static void DrawGraph(Graphics g, RectangleF r, List<CTrace> traces)
		{
			g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
			double length = traces.Max(t => t.DataPoints.Count * t.SampleSpacing);
			double min = traces.SelectMany(t => t.DataPoints).DefaultIfEmpty(0).Min();
			double max = traces.SelectMany(t => t.DataPoints).DefaultIfEmpty(1).Max();
			if (length <= 0 || max <= min)
			{
				return;
			}
			for (int i = 0; i < traces.Count; i++)
			{
				CTrace trace = traces[i];
				int step = Math.Max(1, trace.DataPoints.Count / (int)Math.Max(1, r.Width));
				List<PointF> points = new List<PointF>();
				for (int j = 0; j < trace.DataPoints.Count; j += step)
				{
					points.Add(new PointF(r.X + (float)(j * trace.SampleSpacing / length * r.Width),
						r.Bottom - (float)((trace.DataPoints[j] - min) / (max - min) * r.Height)));
				}
				if (points.Count > 1)
				{
					using (Pen pen = new Pen(mColors[i % mColors.Length]))
					{
						g.DrawLines(pen, points.ToArray());
					}
				}
			}
			g.DrawString("0 - " + length.ToString("0") + " m, " + min.ToString("0.0") + " to " + max.ToString("0.0") + " dB",
				mTextFont, Brushes.Black, r.X, r.Bottom + 2);
		}
	}
}
