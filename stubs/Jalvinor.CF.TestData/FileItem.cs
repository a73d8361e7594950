// Stands in for the results data library's file entry (Jalvinor.CF.TestData). Working replacement.
using System.IO;

namespace Jalvinor.CF.TestData
{
	/// <summary>One results file: its path and its kind.</summary>
	public class FileItem
	{
		public FileItem()
		{
			FileName = string.Empty;
		}

		public FileItem(ResultsItemType type, string fileName)
		{
			Type = type;
			FileName = fileName;
		}

		public string FileName { get; private set; }

		public ResultsItemType Type { get; private set; }

		public bool IsTrace
		{
			get { return Type >= ResultsItemType.OtdrTraceSor && Type <= ResultsItemType.TraceResultsFile; }
		}

		/// <summary>A loss-test (.atd/.fb1/.fbr) or power-meter (.fbx) file.</summary>
		public bool IsOPM
		{
			get { return Type == ResultsItemType.atdFile || Type == ResultsItemType.OpmResults; }
		}

		/// <summary>The kind of a results file from its extension; null when it is no results file.</summary>
		public static ResultsItemType? TypeOf(string fileName)
		{
			switch (Path.GetExtension(fileName).ToLowerInvariant())
			{
				case ".sor":
				case ".sorbak":
					return ResultsItemType.OtdrTraceSor;
				case ".atd":
				case ".fb1":
				case ".fbr":
					return ResultsItemType.atdFile;
				case ".fbx":
					return ResultsItemType.OpmResults;
			}
			return null;
		}
	}
}
