using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Jalvinor.CF.IO.OPM.Fbx;
using Jalvinor.CF.TestData;
using Jalvinor.TRM.AppSettings;
using Jalvinor.Windows;

namespace Jalvinor.TRM.OPMEdit
{
	/// <summary>
	/// The loss-test (.atd/.fb1/.fbr) viewer: each fiber's loss per wavelength against its limit,
	/// with the fiber under test and the rules of each file editable.
	/// </summary>
	public class ATDEditor : UserControl
	{
		private readonly RulesSelection mRules = new RulesSelection();
		private readonly List<FileItem> mFiles = new List<FileItem>();
		private readonly List<LossTestFile> mData = new List<LossTestFile>();
		private readonly Dictionary<string, OPMReport> mReports = new Dictionary<string, OPMReport>();

		public ATDEditor()
		{
			mRules.Dock = DockStyle.Fill;
			Controls.Add(mRules);
		}

		/// <summary>
		/// The recent-files menu each opened file is added to.
		/// </summary>
		public MRUToolStripItem MRUMenu { get; set; }

		public bool DataChanged { get; set; }

		/// <summary>
		/// The loaded loss-test files.
		/// </summary>
		public List<FileItem> Files
		{
			get { return mFiles; }
		}

		/// <summary>
		/// Path of the file of the selected row ("" when nothing is loaded).
		/// </summary>
		public string CurrentFile
		{
			get { return mRules.CurrentFile == null ? "" : mRules.CurrentFile.FileName; }
		}

		/// <summary>
		/// One report per loaded file, keyed by file path.
		/// </summary>
		public Dictionary<string, OPMReport> Reports
		{
			get { return mReports; }
		}

		public RulesSelection RulesSelectionControl
		{
			get { return mRules; }
		}

		/// <summary>
		/// Loads the loss-test files of the list (other files are skipped), replacing those shown.
		/// </summary>
		public void LoadRulesSelector(List<FileItem> files)
		{
			Clear();
			foreach (FileItem fi in files)
			{
				if (fi.Type != ResultsItemType.atdFile)
					continue;
				LossTestFile file = LossTestFile.Load(fi.FileName);
				if (file.Rules == null)
					file.Rules = DefaultRules();
				mFiles.Add(fi);
				mData.Add(file);
				if (MRUMenu != null)
					MRUMenu.AddFile(fi.FileName);
			}
			ShowData();
		}

		/// <summary>
		/// Saves every loaded file.
		/// </summary>
		public void SaveData()
		{
			foreach (LossTestFile file in mData)
				file.Save(file.FileName);
			DataChanged = false;
		}

		/// <summary>
		/// Saves the loaded file of that name; any other name saves the current file under it (Save As).
		/// </summary>
		public void SaveData(string fileName)
		{
			LossTestFile file = mData.Find(f => f.FileName == fileName);
			if (file == null)
			{
				file = mRules.CurrentFile;
				if (file == null)
					return;
				file.FileName = fileName;
				mFiles[mData.IndexOf(file)] = new FileItem(ResultsItemType.atdFile, fileName);
				if (MRUMenu != null)
					MRUMenu.AddFile(fileName);
			}
			file.Save(fileName);
			DataChanged = false;
			ShowData();
		}

		public void Clear()
		{
			mFiles.Clear();
			mData.Clear();
			DataChanged = false;
			ShowData();
		}

		public void Close()
		{
			Clear();
		}

		/// <summary>
		/// Edits length, connectors and splices of the current file.
		/// </summary>
		public void EditFiberUnderTest()
		{
			LossTestFile file = mRules.CurrentFile;
			if (file == null)
				return;
			FiberUnderTest fut = new FiberUnderTest { Length = file.Length, Connectors = file.Connectors, Splices = file.Splices };
			if (!EditInGrid("Fiber Under Test", fut))
				return;
			file.Length = fut.Length;
			file.Connectors = fut.Connectors;
			file.Splices = fut.Splices;
			DataChanged = true;
			ShowData();
		}

		/// <summary>
		/// Edits the rules of the current file; the "SaveNewRules" setting (Always, Prompt, Never)
		/// says whether they also become the default rules.
		/// </summary>
		public void EditUserRules()
		{
			LossTestFile file = mRules.CurrentFile;
			if (file == null)
				return;
			UserRules rules = new UserRules
			{
				Attenuation = file.Rules.Attenuation,
				ConnectorLoss = file.Rules.ConnectorLoss,
				SpliceLoss = file.Rules.SpliceLoss
			};
			if (!EditInGrid("User Rules", rules))
				return;
			file.Rules = new LossRules { Attenuation = rules.Attenuation, ConnectorLoss = rules.ConnectorLoss, SpliceLoss = rules.SpliceLoss };
			DataChanged = true;
			ShowData();

			string saveNew = SettingsBase.GetItem("SaveNewRules", "Prompt");
			if (saveNew == "Always" || (saveNew == "Prompt" &&
				MessageBox.Show(this, "Use these rules as the default rules?", "User Rules", MessageBoxButtons.YesNo) == DialogResult.Yes))
			{
				SettingsBase.SetItem("DefaultAttenuation", rules.Attenuation.ToString(CultureInfo.InvariantCulture));
				SettingsBase.SetItem("DefaultConnectorLoss", rules.ConnectorLoss.ToString(CultureInfo.InvariantCulture));
				SettingsBase.SetItem("DefaultSpliceLoss", rules.SpliceLoss.ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Writes one row per fiber and wavelength of every loaded file to a CSV file the user picks.
		/// </summary>
		public void ExportToCSV()
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = "CSV files (*.csv)|*.csv";
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				using (StreamWriter w = new StreamWriter(dlg.FileName))
				{
					w.WriteLine("File,Fiber,Wavelength (nm),Loss (dB),Limit (dB),Result");
					foreach (OPMReport report in mReports.Values)
						foreach (OPMReportRow row in report.Rows)
							w.WriteLine(string.Format(CultureInfo.InvariantCulture, "\"{0}\",{1},{2},{3:0.00},{4:0.00},{5}",
								report.FileName, row.Fiber, row.Wavelength, row.Loss, row.Limit, row.Result));
				}
			}
		}

		/// <summary>
		/// Pass when the loss does not exceed the limit.
		/// </summary>
		internal static string Result(double loss, double limit)
		{
			return loss <= limit ? "Pass" : "Fail";
		}

		/// <summary>
		/// The default rules, used for files that hold none.
		/// </summary>
		private static LossRules DefaultRules()
		{
			return new LossRules
			{
				Attenuation = double.Parse(SettingsBase.GetItem("DefaultAttenuation", "0.5"), CultureInfo.InvariantCulture),
				ConnectorLoss = double.Parse(SettingsBase.GetItem("DefaultConnectorLoss", "0.75"), CultureInfo.InvariantCulture),
				SpliceLoss = double.Parse(SettingsBase.GetItem("DefaultSpliceLoss", "0.3"), CultureInfo.InvariantCulture)
			};
		}

		/// <summary>
		/// Rebuilds the reports and the grid from the loaded files.
		/// </summary>
		private void ShowData()
		{
			mReports.Clear();
			foreach (LossTestFile file in mData)
			{
				OPMReport report = new OPMReport(file.FileName);
				double limit = file.Limit;
				foreach (LossReading r in file.Readings)
					report.Rows.Add(new OPMReportRow { Fiber = r.Fiber, Wavelength = r.Wavelength, Loss = r.Loss, Limit = limit, Result = Result(r.Loss, limit) });
				mReports[file.FileName] = report;
			}
			mRules.ShowFiles(mData);
		}

		private bool EditInGrid(string title, object values)
		{
			using (Form dlg = new Form())
			{
				dlg.Text = title;
				dlg.ClientSize = new Size(320, 200);
				dlg.StartPosition = FormStartPosition.CenterParent;
				PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = values, ToolbarVisible = false };
				FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				buttons.Controls.Add(cancel);
				buttons.Controls.Add(ok);
				dlg.Controls.Add(grid);
				dlg.Controls.Add(buttons);
				dlg.AcceptButton = ok;
				dlg.CancelButton = cancel;
				return dlg.ShowDialog(this) == DialogResult.OK;
			}
		}

		/// <summary>
		/// The fiber-under-test values as the edit dialog shows them.
		/// </summary>
		public class FiberUnderTest
		{
			[DisplayName("Length (m)")]
			public double Length { get; set; }
			public int Connectors { get; set; }
			public int Splices { get; set; }
		}

		/// <summary>
		/// The rules as the edit dialog shows them.
		/// </summary>
		public class UserRules
		{
			[DisplayName("Attenuation (dB/km)")]
			public double Attenuation { get; set; }
			[DisplayName("Connector loss (dB)")]
			public double ConnectorLoss { get; set; }
			[DisplayName("Splice loss (dB)")]
			public double SpliceLoss { get; set; }
		}
	}
}
