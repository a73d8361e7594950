/*
 * Builds a fixed evaluation reminder whose Yes and No buttons close it with that result for the
 * caller to act on.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalvinor.SoftwareLicensing;

namespace Jalvinor.TRM.License.Wizard
{
	/// <summary>
	/// Reminds the user of an evaluation license: Yes enters a license now, No continues.
	/// </summary>
	public class LicenseNagScreen : Form
	{
		public LicenseNagScreen()
		{
			Text = "TRM Evaluation";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(400, 110);

			Label lblNag = new Label
			{
				Text = "This copy of TRM runs on an evaluation license. Do you want to enter a license now?",
				Location = new Point(12, 12),
				Size = new Size(376, 40)
			};
			Button btnYes = new Button { Text = "&Yes", DialogResult = DialogResult.Yes, Location = new Point(232, 72) };
			Button btnNo = new Button { Text = "&No", DialogResult = DialogResult.No, Location = new Point(313, 72) };
			// No is both the accept and the cancel button, so Enter and Esc continue without
			// licensing, and only an explicit Yes asks for a license.
			AcceptButton = btnNo;
			CancelButton = btnNo;
			Controls.AddRange(new Control[] { lblNag, btnYes, btnNo });
		}

		/// <summary>
		/// Only stored; nothing in this class reads it.
		/// </summary>
		public NagDisplayModes DisplayMode { get; set; }
	}
}
