// Stands in for the results data library's item kinds (Jalvinor.CF.TestData). Working replacement.
namespace Jalvinor.CF.TestData
{
	/// <summary>Kind of a results tree item: folder levels first, then Device, then the file kinds.</summary>
	public enum ResultsItemType
	{
		Folder, Job, Route, Cable, Device,
		OtdrTraceSor, Baseline, Difftrace, ReflectanceTrace, MStreamTrace, TraceResultsFile, atdFile, OpmResults
	}

	/// <summary>Tree levels; the values match ResultsItemType, so a Type below Device is a folder.</summary>
	public enum ItemType
	{
		Folder, Job, Route, Cable, Device
	}
}
