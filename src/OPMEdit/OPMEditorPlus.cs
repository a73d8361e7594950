using System.Collections.Generic;
using Jalvinor.CF.IO.OPM.Fbx;
using Jalvinor.CF.TestData;

namespace Jalvinor.TRM.OPMEdit
{
	/// <summary>
	/// The OPM editor tab: a results selector on the left and the power readings editor on the right.
	/// </summary>
	public class OPMEditorPlus : ResultsEditorPlus
	{
		private readonly OPMEditor mEditor;

		public OPMEditorPlus() : this(new OPMEditor())
		{
		}

		private OPMEditorPlus(OPMEditor editor) : base(editor)
		{
			mEditor = editor;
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
	}
}
