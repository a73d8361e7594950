using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Jalvinor.TRM
{
	/// <summary>
	/// Lists the changed files, each checked for saving: Yes saves the checked ones, No discards
	/// the changes, Cancel goes back.
	/// </summary>
	public class SaveOnExit : Form
	{
		private readonly DataTable mFiles = new DataTable("Files");

		public SaveOnExit()
		{
			mFiles.Columns.Add("SaveCol", typeof(bool));
			mFiles.Columns.Add("TypeCol", typeof(string));
			mFiles.Columns.Add("FileCol", typeof(string));
			mFiles.Columns.Add("DescriptionCol", typeof(string));

			Text = "Save Changes";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(600, 260);

			DataGridView grid = new DataGridView
			{
				Dock = DockStyle.Top,
				Height = 210,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
				DataSource = mFiles
			};
			Button btnYes = new Button { Text = "&Yes", DialogResult = DialogResult.Yes, Location = new Point(354, 225) };
			Button btnNo = new Button { Text = "&No", DialogResult = DialogResult.No, Location = new Point(435, 225) };
			Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(516, 225) };
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { grid, btnYes, btnNo, btnCancel });
		}

		public DataRowCollection Rows
		{
			get { return mFiles.Rows; }
		}

		/// <summary>
		/// Adds a changed file, checked for saving.
		/// </summary>
		public void AddFile(string fileName, string type, string description)
		{
			mFiles.Rows.Add(true, type, fileName, description);
		}
	}
}
