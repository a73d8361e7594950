// Stands in for Infragistics.Win.UltraWinTabControl (UltraTabControl and its tabs and pages).
// Working replacement: a strip of buttons (one per visible tab) above the pages; the selected tab's
// page fills the rest of the control. Selecting a tab, by a click or in code, raises SelectedTabChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	public enum UltraTabControlStyle { Default, VisualStudio2005, ExcelAlike, Office2007Ribbon }

	public enum ViewStyle { Default, VisualStudio }

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab tab)
		{
			Tab = tab;
		}

		public UltraTab Tab { get; private set; }
	}

	/// <summary>The page shown while its tab is selected.</summary>
	public class UltraTabPageControl : Panel
	{
	}

	/// <summary>Page for controls shared by all tabs (none here; kept hidden).</summary>
	public class UltraTabSharedControlsPage : Panel
	{
	}

	/// <summary>One tab: key, caption (Text), image (Appearance.Image) and its page.</summary>
	public class UltraTab
	{
		private bool mbVisible = true;
		private string msText;
		internal UltraTabControl Owner;

		public string Key { get; set; }

		public string Text
		{
			get { return msText; }
			set { msText = value; if (Owner != null) Owner.RefreshStrip(); }
		}

		public UltraTabPageControl TabPage { get; set; }

		public Appearance Appearance { get; set; }

		public string ForceApplyResources { get; set; }

		public bool Visible
		{
			get { return mbVisible; }
			set { mbVisible = value; if (Owner != null) Owner.RefreshStrip(); }
		}
	}

	public class UltraTabsCollection : KeyedItems<UltraTab>
	{
		private readonly UltraTabControl mOwner;

		internal UltraTabsCollection(UltraTabControl owner) : base(t => t.Key)
		{
			mOwner = owner;
		}

		protected override void Adding(UltraTab tab)
		{
			tab.Owner = mOwner;
		}

		protected override void Added()
		{
			mOwner.RefreshStrip();
		}
	}

	/// <summary>Tab control: a strip of the visible tabs above the selected tab's page.</summary>
	public class UltraTabControl : Control, ISupportInitialize
	{
		private readonly ToolStrip mStrip;
		private readonly UltraTabsCollection mTabs;
		private UltraTab mSelectedTab;
		private UltraTabSharedControlsPage mSharedControlsPage;

		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabControl()
		{
			mTabs = new UltraTabsCollection(this);
			mStrip = new ToolStrip();
			mStrip.Dock = DockStyle.Top;
			mStrip.GripStyle = ToolStripGripStyle.Hidden;
			mStrip.ImageScalingSize = new Size(16, 16);
			Controls.Add(mStrip);
		}

		public UltraTabsCollection Tabs
		{
			get { return mTabs; }
		}

		public UltraTabSharedControlsPage SharedControlsPage
		{
			get { return mSharedControlsPage; }
			set { mSharedControlsPage = value; value.Visible = false; }
		}

		public UltraTabControlStyle Style { get; set; }

		public ViewStyle ViewStyle { get; set; }

		/// <summary>The tab whose page is shown (same as SelectedTab here).</summary>
		public UltraTab ActiveTab
		{
			get { return mSelectedTab; }
		}

		public UltraTab SelectedTab
		{
			get { return mSelectedTab; }
			set
			{
				if (value == mSelectedTab)
					return;
				mSelectedTab = value;
				foreach (UltraTab tab in mTabs)
				{
					if (tab.TabPage != null)
						tab.TabPage.Visible = tab == value;
				}
				RefreshStrip();
				if (SelectedTabChanged != null)
					SelectedTabChanged(this, new SelectedTabChangedEventArgs(value));
			}
		}

		public void BeginInit()
		{
		}

		/// <summary>Selects the first visible tab when none is selected yet.</summary>
		public void EndInit()
		{
			if (mSelectedTab == null)
				SelectedTab = FirstVisibleTab();
		}

		/// <summary>
		/// The pages fill the control from the time it is shown: until then they keep the sizes the
		/// designer gave them, so that the launcher layout reads the designer sizes while the form is built.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			foreach (UltraTab tab in mTabs)
			{
				if (tab.TabPage != null)
					tab.TabPage.Dock = DockStyle.Fill;
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// Docked controls are laid out from the back: the strip goes to the back so that it
			// takes the top before the pages fill the rest.
			mStrip.SendToBack();
			if (e.Control is UltraTabPageControl)
				e.Control.Visible = mSelectedTab != null && mSelectedTab.TabPage == e.Control;
		}

		private UltraTab FirstVisibleTab()
		{
			foreach (UltraTab tab in mTabs)
			{
				if (tab.Visible)
					return tab;
			}
			return null;
		}

		/// <summary>Rebuilds the strip: one button per visible tab, the selected one checked.</summary>
		internal void RefreshStrip()
		{
			mStrip.SuspendLayout();
			mStrip.Items.Clear();
			foreach (UltraTab tab in mTabs)
			{
				if (!tab.Visible)
					continue;
				ToolStripButton button = new ToolStripButton(tab.Text);
				button.Image = tab.Appearance == null ? null : tab.Appearance.Image as Image;
				button.Checked = tab == mSelectedTab;
				button.Tag = tab;
				button.Click += StripButton_Click;
				mStrip.Items.Add(button);
			}
			mStrip.ResumeLayout();
		}

		private void StripButton_Click(object sender, EventArgs e)
		{
			SelectedTab = (UltraTab)((ToolStripItem)sender).Tag;
		}
	}
}
