using System.Windows.Forms;
using Jalvinor.CF.TestData;
using Jalvinor.Windows.Controls;
using Jalvinor.Windows.Controls.ResultsManager;

namespace Jalvinor.TRM.OPMEdit
{
	/// <summary>
	/// The OLTS viewer tab: a results selector on the left and the loss-test editor on the right.
	/// </summary>
	public class ATDEditorPlus : UserControl
	{
		private readonly ResultsSelector mResults = new ResultsSelector();
		private readonly ATDEditor mEditor = new ATDEditor();

		/// <summary>
		/// Raised when a file is double-clicked in the results selector.
		/// </summary>
		public event TabChangeRequestHandler TabChangeRequest;

		public ATDEditorPlus()
		{
			mEditor.Dock = DockStyle.Fill;
			mResults.Dock = DockStyle.Left;
			mResults.Width = 250;
			Controls.Add(mEditor);
			Controls.Add(mResults);
			mResults.TabChangeRequest += Results_TabChangeRequest;
		}

		public ResultsSelector Results
		{
			get { return mResults; }
		}

		public ATDEditor ATDEd
		{
			get { return mEditor; }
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
