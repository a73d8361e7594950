/*
 * Lets the user pick a tester, either from those TesterConnection.FindTesters reports or from a
 * folder chosen by hand. It lists that tester's jobs, then its loose traces, and copies the
 * checked ones into a destination folder. mPaths mirrors the list box row for row, so the import
 * reads each checked index straight from it. Copied folders become JobClass objects, copied files
 * are opened as traces, and DataReady carries the result out of the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.CF.TestData;
using Jalvinor.Devices.Connection;
using Jalvinor.TRM.AppSettings;

namespace Jalvinor.TRM.DataDownload.Wizard
{
	/// <summary>
	/// Imports results from a connected tester: pick the tester, check its jobs and loose traces,
	/// and copy them into the results folder; then DataReady hands the copies on.
	/// </summary>
	public class DataDownloadWizardForm : Form
	{
		private ComboBox cboTester = new ComboBox();
		private Button btnBrowseTester = new Button();
		private CheckedListBox lstItems = new CheckedListBox();
		private TextBox txtDestination = new TextBox();
		private Button btnBrowseDestination = new Button();
		private Button btnImport = new Button();
		private Button btnCancel = new Button();
		/// <summary>
		/// Both Browse buttons share this dialog, so a folder picked with one is where the next
		/// dialog starts.
		/// </summary>
		private FolderBrowserDialog dlgFolder = new FolderBrowserDialog();
		/// <summary>Full paths of the entries of lstItems, in the same order.</summary>
		private List<string> mPaths = new List<string>();

		public event DataReadyEventHandler DataReady;

		public DataDownloadWizardForm()
		{
			Text = "Import Data";
			ClientSize = new System.Drawing.Size(420, 400);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			AddLabel("Tester:", 12);
			cboTester.SetBounds(12, 30, 300, 21);
			cboTester.DropDownStyle = ComboBoxStyle.DropDownList;
			cboTester.SelectedIndexChanged += cboTester_SelectedIndexChanged;
			btnBrowseTester.SetBounds(320, 29, 88, 23);
			btnBrowseTester.Text = "Browse...";
			btnBrowseTester.Click += btnBrowseTester_Click;
			AddLabel("Jobs and traces to import:", 60);
			lstItems.SetBounds(12, 78, 396, 200);
			lstItems.CheckOnClick = true;
			AddLabel("Copy into:", 290);
			txtDestination.SetBounds(12, 308, 300, 21);
			txtDestination.Text = ResultsRoot(SettingsBase.GetItem("LastPath"));
			btnBrowseDestination.SetBounds(320, 307, 88, 23);
			btnBrowseDestination.Text = "Browse...";
			btnBrowseDestination.Click += btnBrowseDestination_Click;
			btnImport.SetBounds(232, 362, 85, 25);
			btnImport.Text = "Import";
			btnImport.Click += btnImport_Click;
			btnCancel.SetBounds(323, 362, 85, 25);
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { cboTester, btnBrowseTester, lstItems, txtDestination, btnBrowseDestination, btnImport, btnCancel });
			foreach (DeviceModel model in TesterConnection.FindTesters())
				cboTester.Items.Add(model);
			// The handler was attached above, so selecting the first tester here fills the list at
			// once; with no tester the list stays empty and Import does nothing.
			if (cboTester.Items.Count > 0)
				cboTester.SelectedIndex = 0;
		}

		private void AddLabel(string text, int top)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(12, top, 300, 16);
			Controls.Add(label);
		}

		/// <summary>The folder above LastPath's first .job folder, else LastPath's folder.</summary>
		private static string ResultsRoot(string lastPath)
		{
			string path = lastPath.Replace('\\', Path.DirectorySeparatorChar).TrimEnd(Path.DirectorySeparatorChar);
			// Example: LastPath C:\Results\Site.job\fiber1.sor is cut to C:\Results\Site and
			// yields C:\Results; an empty LastPath gives an empty string; a ".job" found at index
			// 0 is not taken.
			int i = path.ToLower().IndexOf(".job");
			if (i > 0)
				return Path.GetDirectoryName(path.Substring(0, i));
			if (path.Length == 0 || Directory.Exists(path))
				return path;
			return Path.GetDirectoryName(path);
		}

		private void cboTester_SelectedIndexChanged(object sender, EventArgs e)
		{
			DeviceModel model = (DeviceModel)cboTester.SelectedItem;
			// Check marks are lost with each change of tester; jobs go first, then traces, and
			// mPaths keeps the same order as the rows.
			lstItems.Items.Clear();
			mPaths.Clear();
			mPaths.AddRange(TesterConnection.GetJobs(model));
			mPaths.AddRange(TesterConnection.GetTraces(model));
			foreach (string path in mPaths)
				lstItems.Items.Add(Path.GetFileName(path));
		}

		private void btnBrowseTester_Click(object sender, EventArgs e)
		{
			if (dlgFolder.ShowDialog(this) != DialogResult.OK)
				return;
			DeviceModel model = TesterConnection.Open(dlgFolder.SelectedPath);
			if (model == null)
			{
				MessageBox.Show(this, "No tester results (RESULTS/TRACES) were found in " + dlgFolder.SelectedPath + ".",
					Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Items.Add returns the new index, and selecting it raises SelectedIndexChanged, which
			// lists the new tester's items.
			cboTester.SelectedIndex = cboTester.Items.Add(model);
		}

		private void btnBrowseDestination_Click(object sender, EventArgs e)
		{
			dlgFolder.SelectedPath = txtDestination.Text;
			if (dlgFolder.ShowDialog(this) == DialogResult.OK)
				txtDestination.Text = dlgFolder.SelectedPath;
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			if (lstItems.CheckedIndices.Count == 0)
				return;
			if (txtDestination.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, "Choose the folder to copy the results into.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			Dictionary<int, object> jobs = new Dictionary<int, object>();
			List<CTrace> traces = new List<CTrace>();
			try
			{
				foreach (int i in lstItems.CheckedIndices)
				{
					// Copy returns the path of the copy; a folder is taken as a job, anything else
					// is opened as a trace file.
					string copy = TesterConnection.Copy(mPaths[i], txtDestination.Text);
					if (Directory.Exists(copy))
						jobs.Add(jobs.Count, new JobClass(copy));
					else
						traces.Add(Trace_Net.General.OpenFile(copy, true));
				}
			}
			catch (Exception ex)
			{
				// Items copied before the failure stay in the destination; the dialog stays open
				// and DataReady is not raised.
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Setting DialogResult on a modal form closes it once this handler returns, so
			// DataReady still runs while the form is shown.
			DialogResult = DialogResult.OK;
			object data = traces;
			// Jobs are keyed 0, 1, 2 in copy order; one job is sent alone and several as the
			// dictionary; the trace list is sent only when no job was copied.
			if (jobs.Count == 1)
				data = jobs[0];
			else if (jobs.Count > 1)
				data = jobs;
			if (DataReady != null)
				DataReady(this, (DeviceModel)cboTester.SelectedItem, "", data);
		}
	}
}
