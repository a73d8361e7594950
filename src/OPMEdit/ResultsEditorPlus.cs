using System.Windows.Forms;
using Jalvinor.CF.TestData;
using Jalvinor.Windows.Controls;
using Jalvinor.Windows.Controls.ResultsManager;

namespace Jalvinor.TRM.OPMEdit
{
	/// <summary>
	/// An editor tab: a results selector on the left and the editor on the right.
	/// </summary>
	public abstract class ResultsEditorPlus : UserControl
	{
		private readonly ResultsSelector mResults = new ResultsSelector();

		/// <summary>
		/// Raised when a file is double-clicked in the results selector.
		/// </summary>
		public event TabChangeRequestHandler TabChangeRequest;

		protected ResultsEditorPlus(Control editor)
		{
			editor.Dock = DockStyle.Fill;
			mResults.Dock = DockStyle.Left;
			mResults.Width = 250;
			Controls.Add(editor);
			Controls.Add(mResults);
			mResults.TabChangeRequest += Results_TabChangeRequest;
		}

		public ResultsSelector Results
		{
			get { return mResults; }
		}

		public void HideResultsSelector(bool hide)
		{
			mResults.Visible = !hide;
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
