/*
 * Builds a license dialog in which the user browses for or types a license file path and activates
 * it through Licenser. The result of Activate decides the message icon and whether the form
 * closes. On failure the form stays open so that another file can be tried.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalvinor.SoftwareLicensing;

namespace Jalvinor.TRM.License.Wizard
{
	/// <summary>
	/// Tells the user that a license is required and lets a license file be activated.
	/// </summary>
	public class TRMLicenseWizardForm : Form
	{
		private readonly TextBox txtLicenseFile = new TextBox();
		private readonly Button btnBrowse = new Button();
		private readonly Button btnActivate = new Button();
		private readonly Button btnClose = new Button();

		public TRMLicenseWizardForm()
		{
			Text = "TRM License Wizard";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(460, 150);

			Label lblRequired = new Label
			{
				Text = "A valid license is required to run TRM. Choose your license file and press Activate.",
				Location = new Point(12, 12),
				Size = new Size(436, 36)
			};
			txtLicenseFile.Location = new Point(12, 56);
			txtLicenseFile.Size = new Size(350, 20);
			btnBrowse.Text = "&Browse...";
			btnBrowse.Location = new Point(372, 54);
			btnBrowse.Click += btnBrowse_Click;
			btnActivate.Text = "&Activate";
			btnActivate.Location = new Point(292, 110);
			btnActivate.Click += btnActivate_Click;
			btnClose.Text = "&Close";
			btnClose.Location = new Point(372, 110);
			// Close and Esc end the wizard with Cancel, without activating anything.
			btnClose.DialogResult = DialogResult.Cancel;
			CancelButton = btnClose;

			Controls.AddRange(new Control[] { lblRequired, txtLicenseFile, btnBrowse, btnActivate, btnClose });
		}

		/// <summary>
		/// Shows the wizard modally.
		/// </summary>
		public static void ShowWizard()
		{
			// The using block disposes the form after the modal showing; ShowWizard discards the
			// dialog result, so the outcome must be read from the license state afterwards.
			using (TRMLicenseWizardForm wizard = new TRMLicenseWizardForm())
			{
				wizard.ShowDialog();
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog { Filter = "License files (*.lic)|*.lic|All files (*.*)|*.*" })
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
					txtLicenseFile.Text = dlg.FileName;
			}
		}

		private void btnActivate_Click(object sender, EventArgs e)
		{
			string message;
			// The text is passed as typed, even when empty; Activate fills message either way, and
			// it is always shown.
			bool activated = Licenser.Instance.Activate(txtLicenseFile.Text, out message);
			MessageBox.Show(this, message, Text, MessageBoxButtons.OK,
				activated ? MessageBoxIcon.Information : MessageBoxIcon.Error);
			// Only a successful activation closes the wizard; after a failure the path can be
			// corrected and Activate pressed again.
			if (activated)
				Close();
		}
	}
}
