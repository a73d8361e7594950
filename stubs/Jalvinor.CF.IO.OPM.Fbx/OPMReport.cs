// Working replacement for the outside OPM/OLTS report data class: one loaded loss-test file's results
// (one row per fiber and wavelength: loss, limit and Pass/Fail), as the OLTS report prints them.
using System.Collections.Generic;

namespace Jalvinor.CF.IO.OPM.Fbx
{
	public class OPMReport
	{
		/// <summary>Path of the loss-test file the rows come from.</summary>
		public string FileName { get; set; }

		public List<OPMReportRow> Rows { get; private set; }

		public OPMReport(string fileName)
		{
			FileName = fileName;
			Rows = new List<OPMReportRow>();
		}

		/// <summary>The report's key: the file path.</summary>
		public string GetKey()
		{
			return FileName;
		}
	}

	/// <summary>One fiber at one wavelength: measured loss, allowed loss and the result.</summary>
	public class OPMReportRow
	{
		public int Fiber { get; set; }
		public double Wavelength { get; set; }
		public double Loss { get; set; }
		public double Limit { get; set; }
		/// <summary>"Pass" or "Fail".</summary>
		public string Result { get; set; }
	}
}
