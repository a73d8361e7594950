// Plain stand-in for the trace library's viewer panel (Trace_Net.Forms): the results selector docked
// left and the trace viewer (TraceNetControl) beside it. Not the real analysis engine: it has no
// event detection algorithm.
using System.Windows.Forms;
using Jalvinor.CF.OTDR.Logic;
using Jalvinor.Windows.Controls;
using Jalvinor.Windows.Controls.ResultsManager;

namespace Trace_Net.Forms
{
	public class TraceNetControlPlus : UserControl
	{
		public TraceNetControlPlus()
		{
			TraceNet = new TraceNetControl { Dock = DockStyle.Fill };
			Results = new ResultsSelector { Dock = DockStyle.Left, Width = 240 };
			Results.TabChangeRequest += (sender, item, openType) =>
			{
				if (TabChangeRequest != null)
				{
					TabChangeRequest(this, item, openType);
				}
			};
			// The fill control goes in first so that the left-docked selector takes its place first.
			Controls.Add(TraceNet);
			Controls.Add(Results);
		}

		public LogLevels LogLevel { get; set; }

		public TraceNetControl TraceNet { get; private set; }

		public ResultsSelector Results { get; private set; }

		public event TabChangeRequestHandler TabChangeRequest;

		public void HideResultsSelector(bool hide)
		{
			Results.Visible = !hide;
		}

		public void UpdateTree()
		{
			Results.ResultsTree.ReloadTree(true);
		}
	}
}
