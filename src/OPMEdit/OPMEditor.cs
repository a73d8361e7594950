using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Jalvinor.CF.IO.OPM.Fbx;
using Jalvinor.CF.TestData;

namespace Jalvinor.TRM.OPMEdit
{
	/// <summary>
	/// Grid of the power readings of .fbx files: loss = reference − power; the reference is editable.
	/// </summary>
	public class OPMEditor : UserControl
	{
		private readonly DataGridView mGrid = new DataGridView();
		private readonly List<PowerFile> mData = new List<PowerFile>();
		private readonly List<PowerFile> mChanged = new List<PowerFile>();
		private bool mbFilling;

		/// <summary>
		/// Raised by the Add Source button: the owner picks more files and hands them to LoadFile.
		/// </summary>
		public event EventHandler AddSource;

		public OPMEditor()
		{
			mGrid.Dock = DockStyle.Fill;
			mGrid.AllowUserToAddRows = false;
			mGrid.AllowUserToDeleteRows = false;
			mGrid.RowHeadersVisible = false;
			mGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			mGrid.Columns.Add("File", "File");
			mGrid.Columns.Add("Fiber", "Fiber");
			mGrid.Columns.Add("Wavelength", "Wavelength (nm)");
			mGrid.Columns.Add("Power", "Power (dBm)");
			mGrid.Columns.Add("Reference", "Reference (dBm)");
			mGrid.Columns.Add("Loss", "Loss (dB)");
			foreach (DataGridViewColumn column in mGrid.Columns)
				column.ReadOnly = column.Name != "Reference";
			mGrid.Columns["Reference"].ValueType = typeof(double);
			mGrid.CellValueChanged += Grid_CellValueChanged;
			mGrid.KeyDown += Grid_KeyDown;

			Button addSource = new Button { Text = "Add Source", Dock = DockStyle.Top };
			addSource.Click += delegate
			{
				if (AddSource != null)
					AddSource(this, EventArgs.Empty);
			};
			Controls.Add(mGrid);
			Controls.Add(addSource);
		}

		/// <summary>
		/// Moves the grid's current cell for the arrow keys while the grid has the focus.
		/// </summary>
		public void OnKeyPress(KeyEventArgs e)
		{
			if (!mGrid.Focused || mGrid.CurrentCell == null || mGrid.IsCurrentCellInEditMode)
				return;
			int row = mGrid.CurrentCell.RowIndex;
			int col = mGrid.CurrentCell.ColumnIndex;
			switch (e.KeyCode)
			{
				case Keys.Up: row--; break;
				case Keys.Down: row++; break;
				case Keys.Left: col--; break;
				case Keys.Right: col++; break;
				default: return;
			}
			if (row >= 0 && row < mGrid.Rows.Count && col >= 0 && col < mGrid.Columns.Count)
				mGrid.CurrentCell = mGrid[col, row];
			e.Handled = true;
		}

		/// <summary>
		/// Adds the item's .fbx files that are not shown yet.
		/// </summary>
		public void LoadFile(TreeItem item)
		{
			AddFiles(item.Files);
		}

		internal void AddFiles(List<FileItem> files)
		{
			foreach (FileItem fi in files)
			{
				if (fi.Type == ResultsItemType.OpmResults && !mData.Exists(f => f.FileName == fi.FileName))
					mData.Add(PowerFile.Load(fi.FileName));
			}
			ShowData();
		}

		internal bool DataChanged
		{
			get { return mChanged.Count > 0; }
		}

		internal List<PowerFile> ChangedFiles
		{
			get { return mChanged; }
		}

		/// <summary>
		/// Saves the loaded file of that name.
		/// </summary>
		internal void SaveFile(string fileName)
		{
			PowerFile file = mData.Find(f => f.FileName == fileName);
			if (file == null)
				return;
			file.Save(fileName);
			mChanged.Remove(file);
		}

		internal void CloseFiles()
		{
			mData.Clear();
			mChanged.Clear();
			ShowData();
		}

		private void ShowData()
		{
			mbFilling = true;
			mGrid.Rows.Clear();
			foreach (PowerFile file in mData)
			{
				foreach (PowerReading r in file.Readings)
				{
					int i = mGrid.Rows.Add(Path.GetFileName(file.FileName), r.Fiber, r.Wavelength,
						r.Power.ToString("0.00"), r.Reference, r.Loss.ToString("0.00"));
					mGrid.Rows[i].Tag = r;
				}
			}
			mbFilling = false;
		}

		private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (mbFilling || e.RowIndex < 0 || mGrid.Columns[e.ColumnIndex].Name != "Reference")
				return;
			PowerReading r = (PowerReading)mGrid.Rows[e.RowIndex].Tag;
			PowerFile file = mData.Find(f => f.Readings.Contains(r));
			r.Reference = Convert.ToDouble(mGrid.Rows[e.RowIndex].Cells["Reference"].Value);
			mGrid.Rows[e.RowIndex].Cells["Loss"].Value = r.Loss.ToString("0.00");
			if (!mChanged.Contains(file))
				mChanged.Add(file);
		}

		/// <summary>
		/// Delete removes the readings of the selected cells from their files.
		/// </summary>
		private void Grid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Delete || mGrid.IsCurrentCellInEditMode)
				return;
			foreach (DataGridViewCell cell in mGrid.SelectedCells)
			{
				PowerReading r = (PowerReading)mGrid.Rows[cell.RowIndex].Tag;
				PowerFile file = mData.Find(f => f.Readings.Contains(r));
				if (file == null)
					continue; // removed already through another cell of its row
				file.Readings.Remove(r);
				if (!mChanged.Contains(file))
					mChanged.Add(file);
			}
			ShowData();
			e.Handled = true;
		}
	}
}
