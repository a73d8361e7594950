/*
 * Shows every .sor trace of one cable folder as a grid row and writes back the header fields the
 * user edits. DoBatchEdit finds the folder from the LastPath setting through CableFolder, opens
 * each trace and keeps it in its row's Tag. UpdateUnits then fills the read-only Length column
 * from those traces, and can be called again when the distance units change. Apply reads the cells
 * back, skips rows that match their trace and saves the rest to their own files. Every row must
 * carry its trace in Tag, because UpdateUnits and Apply both cast it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Jalvinor.CF;
using Jalvinor.CF.IO;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.TRM.AppSettings;

namespace Jalvinor.TRM.TraceView.Controls
{
	/// <summary>
	/// Lists every trace of the current cable folder with its information. Job, cable, ends and
	/// fiber number can be edited on several rows; Apply saves each changed trace.
	/// </summary>
	public class BatchEdit : UserControl
	{
		/// <summary>
		/// Cell indices used when rows are written and read back; they must follow the order of the
		/// Columns.Add calls in the constructor.
		/// </summary>
		private const int COL_FILE = 0;
		private const int COL_FIBER = 1;
		private const int COL_JOB = 2;
		private const int COL_CABLE = 3;
		private const int COL_END1 = 4;
		private const int COL_END2 = 5;
		private const int COL_LENGTH = 6;

		private readonly DataGridView mGrid = new DataGridView();
		private readonly Button mApply = new Button();

		public BatchEdit()
		{
			mGrid.Dock = DockStyle.Fill;
			mGrid.AllowUserToAddRows = false;
			mGrid.AllowUserToDeleteRows = false;
			mGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			mGrid.Columns.Add("File", "File");
			mGrid.Columns.Add("Fiber", "Fiber");
			mGrid.Columns.Add("Job", "Job");
			mGrid.Columns.Add("Cable", "Cable");
			mGrid.Columns.Add("End1", "End 1");
			mGrid.Columns.Add("End2", "End 2");
			mGrid.Columns.Add("Length", "Length");
			// File name and computed length stay read-only, so Apply only ever has to read the
			// five editable fields.
			mGrid.Columns[COL_FILE].ReadOnly = true;
			mGrid.Columns[COL_LENGTH].ReadOnly = true;

			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 34 };
			mApply.Text = "Apply";
			mApply.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			// Placed against the panel's right edge at its current width; the Right anchor keeps
			// that gap when docking resizes the panel.
			mApply.Left = buttons.Width - mApply.Width - 6;
			mApply.Top = 5;
			mApply.Click += new EventHandler(mApply_Click);
			buttons.Controls.Add(mApply);

			Controls.Add(mGrid);
			Controls.Add(buttons);
		}

		/// <summary>
		/// Loads every trace of the current cable folder: the .cbl folder of LastPath, else its folder.
		/// </summary>
		public void DoBatchEdit()
		{
			// Cleared first so that a repeated call replaces the rows, and an unusable LastPath
			// leaves an empty grid rather than the previous folder's rows.
			mGrid.Rows.Clear();
			string folder = CableFolder(SettingsBase.GetItem("LastPath"));
			if (folder == null)
			{
				return;
			}
			string[] files = Directory.GetFiles(folder, "*.sor");
			// Directory.GetFiles gives no fixed order; sorting by name, ignoring case, gives the
			// same row order on each load.
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			foreach (string file in files)
			{
				try
				{
					CTrace trace = Trace_Net.General.OpenFile(file, true);
					// Each row keeps its own trace, in whatever order the grid is sorted.
					int row = mGrid.Rows.Add(Path.GetFileName(file), trace.FiberNumber.ToString(), trace.JobSite, trace.CableID,
						trace.EndOneSite, trace.EndTwoSite, "");
					mGrid.Rows[row].Tag = trace;
				}
				catch (Exception ex)
				{
					// A file that fails to open is logged and gets no row, so one unreadable trace
					// does not stop the rest from loading.
					ExceptionLogger.AddToDefLog(ex);
				}
			}
			UpdateUnits();
		}

		/// <summary>
		/// Shows the lengths in the current distance units.
		/// </summary>
		public void UpdateUnits()
		{
			DistanceUnitTypes units = TRMRegistry.DistanceUnits;
			mGrid.Columns[COL_LENGTH].HeaderText = "Length (" + units + ")";
			foreach (DataGridViewRow row in mGrid.Rows)
			{
				// Each row's trace length goes through Distance.FromMeters in the current units
				// and is shown with three decimals in the current culture, e.g. 2.5 as "2.500", or
				// "2,500" where the comma is the decimal mark.
				row.Cells[COL_LENGTH].Value = Distance.FromMeters(((CTrace)row.Tag).Length, units).ToString("0.000", CultureInfo.CurrentCulture);
			}
		}

		private static string CableFolder(string lastPath)
		{
			// Trailing separators are removed before the checks; if the path names an existing
			// file, its containing folder is used instead.
			string path = lastPath.TrimEnd('\\', '/');
			if (File.Exists(path))
			{
				path = Path.GetDirectoryName(path);
			}
			if (!Directory.Exists(path))
			{
				return null;
			}
			// Walks from the folder up to the root and returns the nearest folder whose name ends
			// in .cbl, so for C:\Jobs\North.cbl\Day1 the result is C:\Jobs\North.cbl.
			for (DirectoryInfo dir = new DirectoryInfo(path); dir != null; dir = dir.Parent)
			{
				if (dir.Name.EndsWith(".cbl", StringComparison.OrdinalIgnoreCase))
				{
					return dir.FullName;
				}
			}
			// No .cbl folder was found on the way up, so the folder itself is used.
			return path;
		}

		private void mApply_Click(object sender, EventArgs e)
		{
			// Commits the cell still being edited, so that its text is in Value before the rows
			// are read.
			mGrid.EndEdit();
			foreach (DataGridViewRow row in mGrid.Rows)
			{
				CTrace trace = (CTrace)row.Tag;
				DataGridViewCellCollection cells = row.Cells;
				uint fiber;
				// Text that is not a whole non-negative number, such as "", "abc" or "-3", keeps
				// the trace's current fiber number rather than failing.
				if (!uint.TryParse(CellText(cells[COL_FIBER]), out fiber))
				{
					fiber = trace.FiberNumber;
				}
				// A row whose five fields all match its trace is not saved, so Apply only rewrites
				// the files that were edited.
				if (fiber == trace.FiberNumber && CellText(cells[COL_JOB]) == trace.JobSite && CellText(cells[COL_CABLE]) == trace.CableID
					&& CellText(cells[COL_END1]) == trace.EndOneSite && CellText(cells[COL_END2]) == trace.EndTwoSite)
				{
					continue;
				}
				trace.FiberNumber = fiber;
				trace.JobSite = CellText(cells[COL_JOB]);
				trace.CableID = CellText(cells[COL_CABLE]);
				trace.EndOneSite = CellText(cells[COL_END1]);
				trace.EndTwoSite = CellText(cells[COL_END2]);
				try
				{
					bool ok = false;
					// The trace is written over its own file; if this throws, the error is logged
					// and shown, and the loop moves on to the next row.
					Trace_Net.General.SaveFile(trace, trace.Filename, ref ok);
				}
				catch (Exception ex)
				{
					ExceptionLogger.AddToDefLog(ex);
					MessageBox.Show(this, ex.Message, "OTDR Trace Batch Editor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private static string CellText(DataGridViewCell cell)
		{
			return cell.Value == null ? "" : cell.Value.ToString();
		}
	}
}
