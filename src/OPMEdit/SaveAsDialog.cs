using System.Drawing;
using System.Windows.Forms;

namespace Jalvinor.TRM.OPMEdit
{
	/// <summary>
	/// Asks for a new file name, seeded with the current one.
	/// </summary>
	public class SaveAsDialog : Form
	{
		private readonly TextBox mName = new TextBox();

		/// <param name="fileName">The current file name.</param>
		/// <param name="flag">Not used.</param>
		public SaveAsDialog(string fileName, bool flag)
		{
			Text = "Save As";
			ClientSize = new Size(420, 90);
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Label label = new Label { Text = "File name:", Location = new Point(10, 12), AutoSize = true };
			mName.Text = fileName;
			mName.SetBounds(80, 10, 330, 20);
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(254, 52) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(335, 52) };
			Controls.AddRange(new Control[] { label, mName, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public string FileName
		{
			get { return mName.Text; }
		}
	}
}
