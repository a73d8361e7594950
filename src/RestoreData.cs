/*
 * A modal picker for one backup archive. The constructor lays out the list, check box and buttons,
 * then fills the list, so the list is complete before OnLoad checks whether it is empty. The OK
 * and Cancel buttons close the form through their DialogResult, and the caller then reads Selected
 * for the archive path and RestoreAll for the check box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

namespace Jalvinor.TRM
{
	/// <summary>
	/// Lists the backup archives (*.afz in "My Documents/TRM Backups"), newest first, with their
	/// descriptions (the zip comments). With no archive the dialog closes with Cancel at once.
	/// </summary>
	public class RestoreData : Form
	{
		private ListView lvBackups = new ListView();
		private CheckBox chkRestoreAll = new CheckBox();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		public RestoreData()
		{
			Text = "Restore Data";
			ClientSize = new System.Drawing.Size(480, 300);
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			lvBackups.SetBounds(12, 12, 456, 220);
			lvBackups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvBackups.View = View.Details;
			lvBackups.FullRowSelect = true;
			lvBackups.MultiSelect = false;
			lvBackups.HideSelection = false;
			lvBackups.Columns.Add("Backup", 160);
			lvBackups.Columns.Add("Description", 290);
			chkRestoreAll.SetBounds(12, 242, 250, 20);
			chkRestoreAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			chkRestoreAll.Text = "Restore all";
			btnOK.SetBounds(292, 266, 85, 25);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnCancel.SetBounds(383, 266, 85, 25);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lvBackups, chkRestoreAll, btnOK, btnCancel });
			LoadBackups();
		}

		private void LoadBackups()
		{
			// A missing backup folder leaves the list empty, which OnLoad then treats as nothing
			// to restore.
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TRM Backups");
			if (!Directory.Exists(folder))
				return;
			FileInfo[] files = new DirectoryInfo(folder).GetFiles("*.afz");
			// Comparing b to a sorts by last write time, newest first; e.g. files written on day 3
			// and day 1 are listed day 3 first.
			Array.Sort(files, (a, b) => b.LastWriteTime.CompareTo(a.LastWriteTime));
			foreach (FileInfo file in files)
			{
				// Each archive is opened only to read its comment, and the using block closes it
				// again.
				using (ZipFile zip = ZipFile.Read(file.FullName))
				{
					ListViewItem item = lvBackups.Items.Add(file.Name);
					item.SubItems.Add(zip.Comment);
					// The Tag keeps the full path for Selected, while the row shows only the file
					// name.
					item.Tag = file.FullName;
				}
			}
			// Preselecting the newest archive lets OK work without a click.
			if (lvBackups.Items.Count > 0)
				lvBackups.Items[0].Selected = true;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Setting DialogResult during load closes the modal form at once, so ShowDialog
			// returns Cancel before the empty list is shown.
			if (lvBackups.Items.Count == 0)
				DialogResult = DialogResult.Cancel;
		}

		/// <summary>The chosen archive's path.</summary>
		public string Selected
		{
			// MultiSelect is off, so at most one item is selected; with none selected this returns
			// an empty string, not null.
			get { return lvBackups.SelectedItems.Count == 0 ? string.Empty : (string)lvBackups.SelectedItems[0].Tag; }
		}

		/// <summary>True to extract the whole archive.</summary>
		public bool RestoreAll
		{
			get { return chkRestoreAll.Checked; }
		}
	}
}
