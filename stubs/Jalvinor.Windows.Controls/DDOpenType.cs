// Stands in for the controls library's open-type enum and tab change delegate (Jalvinor.Windows.Controls). Working replacement.
using Jalvinor.CF.TestData;

namespace Jalvinor.Windows.Controls
{
	public enum DDOpenType
	{
		None, BatchEditor, TraceViewer, ReportWizard, TraceEditor, Baseline, DiffTrace, ReflectanceTrace, MStreamTrace,
		RulesEditor, PowersEditor, Traces, OLTS, OPM_Data, ComputerData, OPM
	}

	public delegate void TabChangeRequestHandler(object sender, TreeItem item, DDOpenType openType);
}
