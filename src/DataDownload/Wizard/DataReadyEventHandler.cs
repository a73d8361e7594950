using Jalvinor.Devices.Connection;

namespace Jalvinor.TRM.DataDownload.Wizard
{
	/// <summary>
	/// Raised by the import wizard once results are copied from a tester: data is a JobClass for one
	/// job, a Dictionary&lt;int, object&gt; of JobClass for several, or a List&lt;CTrace&gt; for loose
	/// traces; sPage names the page to show ("" = the results explorer).
	/// </summary>
	public delegate void DataReadyEventHandler(object sender, DeviceModel model, string sPage, object data);
}
