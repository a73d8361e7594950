// Stands in for the results data library's tree entry (Jalvinor.CF.TestData). Working replacement.
using System;
using System.Collections.Generic;
using System.IO;

namespace Jalvinor.CF.TestData
{
	/// <summary>
	/// One node of the results tree: a folder (<c>Job.job/End1_End2.rte/Cable.cbl</c> or any other folder)
	/// or a results file. A folder's Files are the results files directly in it and its HighlightedItem is
	/// its first trace; a file's Files hold only that file, highlighted.
	/// </summary>
	public class TreeItem
	{
		public TreeItem(string path)
		{
			Filename = path;
			Files = new List<FileItem>();
			ResultsItemType? fileType = FileItem.TypeOf(path);
			if (fileType.HasValue && File.Exists(path))
			{
				Type = fileType.Value;
				RootFolder = Path.GetDirectoryName(path);
				Files.Add(new FileItem(Type, path));
				HighlightedItem = 1;
				return;
			}
			RootFolder = path;
			switch (Path.GetExtension(path).ToLowerInvariant())
			{
				case ".job": Type = ResultsItemType.Job; break;
				case ".rte": Type = ResultsItemType.Route; break;
				case ".cbl": Type = ResultsItemType.Cable; break;
				default: Type = ResultsItemType.Folder; break;
			}
			string[] names = Directory.GetFiles(path);
			Array.Sort(names, StringComparer.OrdinalIgnoreCase);
			foreach (string name in names)
			{
				fileType = FileItem.TypeOf(name);
				if (!fileType.HasValue) continue;
				Files.Add(new FileItem(fileType.Value, name));
				if (HighlightedItem == 0 && Files[Files.Count - 1].IsTrace) HighlightedItem = Files.Count;
			}
		}

		public List<FileItem> Files { get; private set; }

		public bool HasTrace
		{
			get { return Files.Exists(f => f.IsTrace); }
		}

		public bool HasTraceM
		{
			get { return Files.Exists(f => f.Type == ResultsItemType.MStreamTrace); }
		}

		public bool HasATD
		{
			get { return Files.Exists(f => f.Type == ResultsItemType.atdFile); }
		}

		/// <summary>True when any loss-test or power-meter file is present (both editors load from it).</summary>
		public bool HasOPM
		{
			get { return Files.Exists(f => f.IsOPM); }
		}

		/// <summary>1-based index into Files of the file to show; 0 for none.</summary>
		public int HighlightedItem { get; set; }

		public ResultsItemType Type { get; private set; }

		/// <summary>The folder itself, or a file's folder.</summary>
		public string RootFolder { get; private set; }

		/// <summary>The full path of the folder or file.</summary>
		public string Filename { get; private set; }
	}
}
