using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jalvinor.CF.IO.OPM.Fbx;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.CF.TestData;
using Jalvinor.TRM.AppSettings;
using Jalvinor.TRM.OPMEdit;
using Jalvinor.TRM.TRMPreview;
using Jalvinor.Windows.Controls.ResultsManager;

namespace Jalvinor.TRM.Report.Wizard
{
	/// <summary>
	/// The report wizard: the welcome page picks templates and results files, the complete page shows
	/// the report's preview. The last report's templates and files are kept in the settings.
	/// </summary>
	public class TRMWizardForm : Form
	{
		private const string SETTING_TEMPLATES = "LastReportTemplates";
		private const string SETTING_FILES = "LastReportFiles";
		private const char SEPARATOR = '|';

		private readonly Panel mWelcomePage = new Panel();
		private readonly CheckedListBox mTemplates = new CheckedListBox();
		private readonly ResultsManager2 mResults = new ResultsManager2();
		private readonly Button mNext = new Button();
		private readonly PreviewControl mPreview = new PreviewControl();

		private TRMWizardForm()
		{
			Text = "Report Wizard";
			Size = new Size(800, 700);
			StartPosition = FormStartPosition.CenterParent;

			Label label = new Label();
			label.Text = "Choose the report templates and the results files to report on.";
			label.Dock = DockStyle.Top;
			mTemplates.Dock = DockStyle.Left;
			mTemplates.Width = 300;
			mTemplates.CheckOnClick = true;
			mResults.Dock = DockStyle.Fill;
			mResults.Tree.CheckBoxes = true;
			mNext.Text = "Next >";
			mNext.Dock = DockStyle.Bottom;
			mNext.Click += Next_Click;
			mWelcomePage.Dock = DockStyle.Fill;
			mWelcomePage.Controls.Add(mResults);
			mWelcomePage.Controls.Add(mTemplates);
			mWelcomePage.Controls.Add(label);
			mWelcomePage.Controls.Add(mNext);
			mPreview.Dock = DockStyle.Fill;
			mPreview.Visible = false;
			Controls.Add(mPreview);
			Controls.Add(mWelcomePage);

			string folder = TRMRegistry.ReportCultureTemplatePath;
			if (Directory.Exists(folder))
			{
				foreach (string file in Directory.GetFiles(folder, "*.xml", SearchOption.AllDirectories).OrderBy(f => f))
				{
					mTemplates.Items.Add(file.Substring(folder.Length).TrimStart(Path.DirectorySeparatorChar));
				}
			}
		}

		/// <summary>
		/// Opens the wizard at "WelcomePage", or at "CompletePage" with the last report made
		/// (flag is not used: the wizard is always modal).
		/// </summary>
		public static void ShowWizard(string page, bool flag)
		{
			if (page == "CompletePage")
			{
				string templates = SettingsBase.GetItem(SETTING_TEMPLATES);
				if (templates.Length == 0)
				{
					MessageBox.Show("No report has been made yet.", "Last Report");
					return;
				}
				string[] files = SettingsBase.GetItem(SETTING_FILES).Split(new[] { SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
				ShowReport(templates.Split(SEPARATOR).ToList(), files, null);
				return;
			}
			using (TRMWizardForm form = new TRMWizardForm())
			{
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the preview of the traces printed with the templates (full paths) and keeps them as the last report.
		/// </summary>
		public static void ShowWizard(string page, List<string> templates, CTraces traces)
		{
			ShowReport(templates, traces.Select(t => t.Filename).ToArray(), traces);
		}

		private static void ShowReport(List<string> templates, string[] files, CTraces traces)
		{
			using (TRMWizardForm form = new TRMWizardForm())
			{
				form.MakeReport(templates, files, traces);
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Fills the preview with the templates and the files (the traces given, else read from the
		/// files), keeps them as the last report and shows the complete page.
		/// </summary>
		private void MakeReport(List<string> templates, string[] files, CTraces traces)
		{
			SettingsBase.SetItem(SETTING_TEMPLATES, string.Join(SEPARATOR.ToString(), templates.ToArray()));
			SettingsBase.SetItem(SETTING_FILES, string.Join(SEPARATOR.ToString(), files));
			Document document = mPreview.Document;
			document.Templates.AddRange(templates);
			List<FileItem> lossTests = new List<FileItem>();
			foreach (string file in files.Where(File.Exists))
			{
				ResultsItemType? type = FileItem.TypeOf(file);
				if (traces == null && type == ResultsItemType.OtdrTraceSor)
				{
					document.Traces.Add(Trace_Net.General.OpenFile(file, true));
				}
				else if (type == ResultsItemType.atdFile)
				{
					lossTests.Add(new FileItem(ResultsItemType.atdFile, file));
				}
				string job = Path.GetDirectoryName(file);
				while (!string.IsNullOrEmpty(job) && !job.EndsWith(".job", StringComparison.OrdinalIgnoreCase))
				{
					job = Path.GetDirectoryName(job);
				}
				AddJob(job);
			}
			if (traces != null)
			{
				document.Traces.AddRange(traces);
			}
			// The loss-test results as the OLTS viewer works them out.
			using (ATDEditor editor = new ATDEditor())
			{
				editor.LoadRulesSelector(lossTests);
				foreach (KeyValuePair<string, OPMReport> report in editor.Reports)
				{
					document.OPMReports.Add(report.Key, report.Value);
				}
			}
			mWelcomePage.Visible = false;
			mPreview.Visible = true;
			Text = "Report Preview";
		}

		/// <summary>Adds the job folder to the report once.</summary>
		private void AddJob(string job)
		{
			Document document = mPreview.Document;
			if (string.IsNullOrEmpty(job) || (document.Data.Tables.Contains("Job") && document.Data.Tables["Job"].Select().Any(r => (string)r["Folder"] == job)))
			{
				return;
			}
			document.LoadJobs(new JobClass(job));
		}

		private void Next_Click(object sender, EventArgs e)
		{
			string folder = TRMRegistry.ReportCultureTemplatePath;
			List<string> templates = mTemplates.CheckedItems.Cast<string>().Select(t => Path.Combine(folder, t)).ToList();
			List<string> files = new List<string>();
			foreach (TreeNode node in mResults.SelectedNodes)
			{
				files.AddRange(mResults.GetAllFiles(node, true).Where(f => f.IsTrace || f.Type == ResultsItemType.atdFile).Select(f => f.FileName));
			}
			files = files.Distinct().ToList();
			if (templates.Count == 0 || files.Count == 0)
			{
				MessageBox.Show(this, "Choose at least one template and one results file.", Text);
				return;
			}
			MakeReport(templates, files.ToArray(), null);
		}
	}
}
