using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalvinor.CF.TestData;
using Jalvinor.TRM.AppSettings;
using Jalvinor.Windows.Controls;
using Jalvinor.Windows.Controls.ResultsManager;

namespace Jalvinor.TRM.DataSelection
{
	/// <summary>
	/// Dialog to pick a results file or folder from the results tree. SelectType limits what may be
	/// selected; Select stores the selection as LastPath and closes with OK.
	/// </summary>
	public class ResultsExplorer : Form
	{
		private readonly Button mSelectButton;
		private DDOpenType mSelectType = DDOpenType.None;

		public ResultsExplorer()
		{
			Text = "Results Explorer";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 480);
			MinimizeBox = false;
			ShowInTaskbar = false;

			Results = new ResultsManager2 { Dock = DockStyle.Fill };
			Results.Tree.AfterSelect += delegate { UpdateSelectButton(); };
			Results.Tree.AfterCheck += delegate { UpdateSelectButton(); };

			// The panel starts as wide as the dialog, so that the right-anchored buttons keep their places.
			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
			Button browse = new Button { Text = "Browse...", Location = new Point(8, 8), Anchor = AnchorStyles.Top | AnchorStyles.Left };
			browse.Click += mBrowseButton_Click;
			mSelectButton = new Button { Text = "Select", Width = 120, Location = new Point(205, 8), Anchor = AnchorStyles.Top | AnchorStyles.Right };
			mSelectButton.Click += mSelectButton_Click;
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(335, 8), Anchor = AnchorStyles.Top | AnchorStyles.Right };
			buttons.Controls.AddRange(new Control[] { browse, mSelectButton, cancel });
			CancelButton = cancel;
			Controls.Add(Results);
			Controls.Add(buttons);
			UpdateSelectButton();
		}

		public ResultsManager2 Results { get; private set; }

		/// <summary>
		/// What may be selected; ComputerData selects job folders, several at once with check boxes. Traces,
		/// OLTS and OPM_Data also set the editor that opens the selection.
		/// </summary>
		public DDOpenType SelectType
		{
			set
			{
				mSelectType = value;
				OpenType = value == DDOpenType.Traces ? DDOpenType.TraceEditor : value == DDOpenType.OLTS ? DDOpenType.RulesEditor
					: value == DDOpenType.OPM_Data ? DDOpenType.PowersEditor : OpenType;
				Results.Tree.CheckBoxes = value == DDOpenType.ComputerData;
				UpdateSelectButton();
			}
		}

		public string SelectButtonText
		{
			set { mSelectButton.Text = value; }
		}

		/// <summary>The selected node's item; with check boxes, the first checked one.</summary>
		public TreeItem SelectedItem
		{
			get
			{
				if (Results.ActiveItem != null && !Results.Tree.CheckBoxes) return Results.ActiveItem;
				List<TreeNode> nodes = Results.SelectedNodes;
				return nodes.Count > 0 ? (TreeItem)nodes[0].Tag : null;
			}
		}

		/// <summary>The editor the caller opens the selection in (None: by the item's kind).</summary>
		public DDOpenType OpenType { get; set; }

		private bool IsSelectable(TreeItem item)
		{
			switch (mSelectType)
			{
				case DDOpenType.ComputerData:
					return item.Type == ResultsItemType.Job;
				case DDOpenType.Traces:
				case DDOpenType.Baseline:
					return item.HasTrace;
				case DDOpenType.OLTS:
					return item.HasATD;
				case DDOpenType.OPM_Data:
				case DDOpenType.OPM:
					return item.Files.Exists(f => f.Type == ResultsItemType.OpmResults);
			}
			return true;
		}

		private void UpdateSelectButton()
		{
			List<TreeNode> nodes = Results.SelectedNodes;
			mSelectButton.Enabled = nodes.Count > 0 && nodes.TrueForAll(n => IsSelectable((TreeItem)n.Tag));
		}

		/// <summary>
		/// Callers read the tree's selection after the dialog has closed; Mono forgets a tree's selection
		/// with its window, so it is set again once the window is gone.
		/// </summary>
		protected override void DestroyHandle()
		{
			TreeNode node = Results.Tree.SelectedNode;
			base.DestroyHandle();
			if (!Results.IsDisposed) Results.Tree.SelectedNode = node;
		}

		/// <summary>Picks the folder that holds the results: it becomes LastPath and the tree is loaded from it.</summary>
		private void mBrowseButton_Click(object sender, System.EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.SelectedPath = SettingsBase.GetItem("LastPath");
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					SettingsBase.SetItem("LastPath", dialog.SelectedPath);
					Results.ReloadTree(false);
					UpdateSelectButton();
				}
			}
		}

		private void mSelectButton_Click(object sender, System.EventArgs e)
		{
			SettingsBase.SetItem("LastPath", SelectedItem.Filename);
			DialogResult = DialogResult.OK;
		}
	}
}
