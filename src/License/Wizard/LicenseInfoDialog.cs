/*
 * Builds a fixed read-only dialog that shows, in one label, the validity, expiry, perpetual and
 * license-required flags of the current license and the license file path.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalvinor.SoftwareLicensing;

namespace Jalvinor.TRM.License.Wizard
{
	/// <summary>
	/// Shows the state of the current license and the file it is read from.
	/// </summary>
	public class LicenseInfoDialog : Form
	{
		public LicenseInfoDialog()
		{
			// The license is read once, so the dialog shows the state at the time it was opened.
			JalvinorSoftwareLicense license = Licenser.Instance.GetCurrentLicense();

			Text = "License Information";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 150);

			Label lblInfo = new Label
			{
				Text = string.Format("Valid: {0}\nExpired: {1}\nPerpetual: {2}\nLicense required: {3}\nLicense file: {4}",
					license.IsValid, license.IsExpired, license.IsPerpetual, license.LicenseRequired,
					Licenser.Instance.LicenseFilePath),
				Location = new Point(12, 12),
				Size = new Size(396, 90)
			};
			// As AcceptButton, OK also answers Enter and closes with OK.
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(333, 115) };
			AcceptButton = btnOK;
			Controls.AddRange(new Control[] { lblInfo, btnOK });
		}
	}
}
