// Stands in for the controls library's results panel of the editors (Jalvinor.Windows.Controls.ResultsManager). Working replacement.
using System.Windows.Forms;
using Jalvinor.CF.TestData;

namespace Jalvinor.Windows.Controls.ResultsManager
{
	/// <summary>
	/// A panel holding a results tree; double-clicking a file raises TabChangeRequest with the editor
	/// that opens it.
	/// </summary>
	public class ResultsSelector : UserControl
	{
		public ResultsSelector()
		{
			ResultsTree = new ResultsManager2();
			ResultsTree.Dock = DockStyle.Fill;
			ResultsTree.Tree.NodeMouseDoubleClick += Tree_NodeMouseDoubleClick;
			Controls.Add(ResultsTree);
		}

		public ResultsManager2 ResultsTree { get; private set; }

		public event TabChangeRequestHandler TabChangeRequest;

		void Tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (ResultsManager2.IsFolder(e.Node) || TabChangeRequest == null) return;
			TreeItem item = (TreeItem)e.Node.Tag;
			TabChangeRequest(this, item, ResultsManager2.GetOpenType(item));
		}
	}
}
