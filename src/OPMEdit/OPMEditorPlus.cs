using System.Collections.Generic;
using System.Windows.Forms;
using Jalvinor.CF.IO.OPM.Fbx;
using Jalvinor.CF.TestData;
using Jalvinor.Windows.Controls;
using Jalvinor.Windows.Controls.ResultsManager;

namespace Jalvinor.TRM.OPMEdit
{
	/// <summary>
	/// The OPM editor tab: a results selector on the left and the power readings editor on the right.
	/// </summary>
	public class OPMEditorPlus : UserControl
	{
		private readonly ResultsSelector mResults = new ResultsSelector();
		private readonly OPMEditor mEditor = new OPMEditor();

		/// <summary>
		/// Raised when a file is double-clicked in the results selector.
		/// </summary>
		public event TabChangeRequestHandler TabChangeRequest;

		public OPMEditorPlus()
		{
			mEditor.Dock = DockStyle.Fill;
			mResults.Dock = DockStyle.Left;
			mResults.Width = 250;
			Controls.Add(mEditor);
			Controls.Add(mResults);
			mResults.TabChangeRequest += Results_TabChangeRequest;
		}

		public ResultsSelector Results
		{
			get { return mResults; }
		}

		public OPMEditor Editor
		{
			get { return mEditor; }
		}

		public bool DataChanged
		{
			get { return mEditor.DataChanged; }
		}

		public List<FileItem> GetChangedFiles()
		{
			List<FileItem> files = new List<FileItem>();
			foreach (PowerFile file in mEditor.ChangedFiles)
				files.Add(new FileItem(ResultsItemType.OpmResults, file.FileName));
			return files;
		}

		public void SaveFile(string fileName)
		{
			mEditor.SaveFile(fileName);
		}

		/// <summary>
		/// Saves every changed file.
		/// </summary>
		public void SaveFiles()
		{
			foreach (FileItem fi in GetChangedFiles())
				mEditor.SaveFile(fi.FileName);
		}

		public void HideResultsSelector(bool hide)
		{
			mResults.Visible = !hide;
		}

		/// <summary>
		/// Shows the .fbx files of the list in place of those shown.
		/// </summary>
		public void LoadFiles(List<FileItem> files)
		{
			mEditor.CloseFiles();
			mEditor.AddFiles(files);
		}

		public void Close()
		{
			mEditor.CloseFiles();
		}

		public void UpdateTree()
		{
			mResults.ResultsTree.ReloadTree(true);
		}

		private void Results_TabChangeRequest(object sender, TreeItem item, DDOpenType openType)
		{
			if (TabChangeRequest != null)
				TabChangeRequest(this, item, openType);
		}
	}
}
