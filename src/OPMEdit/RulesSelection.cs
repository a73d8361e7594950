using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Jalvinor.CF;
using Jalvinor.CF.IO.OPM.Fbx;
using Jalvinor.CF.TestData;
using Jalvinor.TRM.AppSettings;

namespace Jalvinor.TRM.OPMEdit
{
	/// <summary>
	/// The grid of the loaded loss-test files: one row per fiber and wavelength with its loss,
	/// limit and Pass/Fail.
	/// </summary>
	public class RulesSelection : UserControl
	{
		private readonly DataGridView mGrid = new DataGridView();
		private List<LossTestFile> mData = new List<LossTestFile>();
		private JobClass mJob;

		public RulesSelection()
		{
			mGrid.Dock = DockStyle.Fill;
			mGrid.ReadOnly = true;
			mGrid.AllowUserToAddRows = false;
			mGrid.AllowUserToDeleteRows = false;
			mGrid.RowHeadersVisible = false;
			mGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			mGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			mGrid.Columns.Add("File", "File");
			mGrid.Columns.Add("Fiber", "Fiber");
			mGrid.Columns.Add("Wavelength", "Wavelength (nm)");
			mGrid.Columns.Add("Length", "Length");
			mGrid.Columns.Add("Loss", "Loss (dB)");
			mGrid.Columns.Add("Limit", "Limit (dB)");
			mGrid.Columns.Add("Result", "Result");
			Controls.Add(mGrid);
		}

		/// <summary>
		/// The job of the loaded files' job folder (null when they are not in one).
		/// </summary>
		public JobClass Job
		{
			get { return mJob; }
		}

		/// <summary>
		/// The file of the selected row, else the first loaded file (null when none is loaded).
		/// </summary>
		internal LossTestFile CurrentFile
		{
			get
			{
				if (mGrid.CurrentRow != null)
					return (LossTestFile)mGrid.CurrentRow.Tag;
				return mData.Count > 0 ? mData[0] : null;
			}
		}

		/// <summary>
		/// Shows the given files, keeping the selected row.
		/// </summary>
		internal void ShowFiles(List<LossTestFile> data)
		{
			mData = data;
			mJob = null;
			if (data.Count > 0)
			{
				for (DirectoryInfo dir = new FileInfo(data[0].FileName).Directory; dir != null; dir = dir.Parent)
				{
					if (dir.Extension.ToLower() == ".job")
					{
						mJob = new JobClass(dir.FullName);
						break;
					}
				}
			}
			UpdateUnits();
		}

		/// <summary>
		/// Re-shows the rows, lengths in the current distance units.
		/// </summary>
		public void UpdateUnits()
		{
			int row = mGrid.CurrentRow == null ? 0 : mGrid.CurrentRow.Index;
			DistanceUnitTypes units = TRMRegistry.DistanceUnits;
			mGrid.Rows.Clear();
			foreach (LossTestFile file in mData)
			{
				double limit = file.Limit;
				string length = Distance.FromMeters(file.Length, units).ToString("0.###") + " " + units;
				foreach (LossReading r in file.Readings)
				{
					int i = mGrid.Rows.Add(Path.GetFileName(file.FileName), r.Fiber, r.Wavelength, length,
						r.Loss.ToString("0.00"), limit.ToString("0.00"), ATDEditor.Result(r.Loss, limit));
					mGrid.Rows[i].Tag = file;
				}
			}
			if (row < mGrid.Rows.Count)
				mGrid.CurrentCell = mGrid.Rows[row].Cells[0];
		}
	}
}
