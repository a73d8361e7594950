// Stands in for Infragistics.Win.UltraWinToolbars (toolbars manager, toolbars, tools, dock areas).
// Working replacement: each visible toolbar is shown as a WinForms ToolStrip in the dock area of its
// manager (rows by DockedRow, left to right by DockedColumn); each tool of a toolbar is a button with
// the caption and small image of the manager's tool of the same key; a click raises ToolClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Left, Right, Top, Bottom }

	public enum ToolbarStyle { Default, OfficeXP }

	public enum ToolDisplayStyle { Default, ImageAndText, TextOnlyInMenus, TextOnlyAlways, ImageOnlyOnToolbars }

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool)
		{
			Tool = tool;
		}

		public ToolBase Tool { get; private set; }
	}

	public class MiniToolbar
	{
		public int ToolRowCount { get; set; }
	}

	public class AppearancesSmall
	{
		public Appearance Appearance { get; set; }
	}

	/// <summary>Settings of all toolbars; ToolDisplayStyle says whether captions show beside the images.</summary>
	public class ToolbarSettings
	{
		private readonly UltraToolbarsManager mManager;
		private ToolDisplayStyle mToolDisplayStyle;

		internal ToolbarSettings(UltraToolbarsManager manager)
		{
			mManager = manager;
		}

		public DefaultableBoolean AllowCustomize { get; set; }

		public TextPlacement CaptionPlacement { get; set; }

		public ToolDisplayStyle ToolDisplayStyle
		{
			get { return mToolDisplayStyle; }
			set { mToolDisplayStyle = value; mManager.UpdateButtons(); }
		}
	}

	/// <summary>Properties a tool shares with the tools of the same key on the toolbars.</summary>
	public class SharedProps
	{
		private readonly AppearancesSmall mAppearancesSmall = new AppearancesSmall();
		private bool mbEnabled = true;
		internal ToolBase Tool;

		public string Caption { get; set; }

		public ToolDisplayStyle DisplayStyle { get; set; }

		public AppearancesSmall AppearancesSmall
		{
			get { return mAppearancesSmall; }
		}

		public bool Enabled
		{
			get { return mbEnabled; }
			set
			{
				mbEnabled = value;
				if (Tool.Manager != null)
					Tool.Manager.UpdateButtons();
			}
		}
	}

	public abstract class ToolBase
	{
		private readonly SharedProps mSharedProps = new SharedProps();
		internal UltraToolbarsManager Manager;

		protected ToolBase(string key)
		{
			Key = key;
			mSharedProps.Tool = this;
		}

		public string Key { get; private set; }

		public SharedProps SharedProps
		{
			get { return mSharedProps; }
		}

		public SharedProps SharedPropsInternal
		{
			get { return mSharedProps; }
		}

		public string ForceApplyResources { get; set; }
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key)
		{
		}
	}

	public class ControlContainerTool : ToolBase
	{
		public ControlContainerTool(string key) : base(key)
		{
		}
	}

	public class TextBoxTool : ToolBase
	{
		public TextBoxTool(string key) : base(key)
		{
		}
	}

	public class ToolsCollection : KeyedItems<ToolBase>
	{
		private readonly UltraToolbarsManager mManager;

		internal ToolsCollection(UltraToolbarsManager manager) : base(t => t.Key)
		{
			mManager = manager;
		}

		protected override void Adding(ToolBase tool)
		{
			tool.Manager = mManager;
		}
	}

	public class UltraToolbar
	{
		private readonly ToolsCollection mTools = new ToolsCollection(null);
		private bool mbVisible = true;
		internal UltraToolbarsManager Manager;
		internal ToolStrip Strip;

		public UltraToolbar(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }

		public int DockedColumn { get; set; }

		public int DockedRow { get; set; }

		public Size FloatingSize { get; set; }

		public ToolsCollection NonInheritedTools
		{
			get { return mTools; }
		}

		public bool Visible
		{
			get { return mbVisible; }
			set
			{
				mbVisible = value;
				if (Manager != null)
					Manager.UpdateButtons();
			}
		}
	}

	public class ToolbarsCollection : KeyedItems<UltraToolbar>
	{
		private readonly UltraToolbarsManager mManager;

		internal ToolbarsCollection(UltraToolbarsManager manager) : base(t => t.Key)
		{
			mManager = manager;
		}

		protected override void Adding(UltraToolbar toolbar)
		{
			toolbar.Manager = mManager;
		}

		protected override void Added()
		{
			mManager.UpdateButtons();
		}
	}

	/// <summary>Docked strip of a form edge holding the manager's visible toolbars (all toolbars dock at the top).</summary>
	public class UltraToolbarsDockArea : Control
	{
		private DockedPosition mDockedPosition;
		private UltraToolbarsManager mToolbarsManager;
		private int mnArrangedWidth;

		public DockedPosition DockedPosition
		{
			get { return mDockedPosition; }
			set
			{
				mDockedPosition = value;
				Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right
					: value == DockedPosition.Top ? DockStyle.Top : DockStyle.Bottom;
			}
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get { return mToolbarsManager; }
			set
			{
				mToolbarsManager = value;
				value.DockAreas.Add(this);
				value.UpdateButtons();
			}
		}

		/// <summary>
		/// Places the strips: a row per DockedRow, left to right by DockedColumn; a strip that does not fit
		/// in the width starts a new row, and one wider than the room left shows its last tools in the overflow.
		/// </summary>
		internal void Arrange(List<UltraToolbar> toolbars)
		{
			SuspendLayout();
			Controls.Clear();
			mnArrangedWidth = Width;
			int top = 0;
			int left = 0;
			int rowHeight = 0;
			int row = int.MinValue;
			foreach (UltraToolbar toolbar in toolbars)
			{
				Size size = toolbar.Strip.GetPreferredSize(Size.Empty);
				if (toolbar.DockedRow != row || (left > 0 && left + size.Width > Width))
				{
					top += rowHeight;
					left = 0;
					rowHeight = 0;
					row = toolbar.DockedRow;
				}
				size.Width = Math.Min(size.Width, Width - left);
				toolbar.Strip.Bounds = new Rectangle(left, top, size.Width, size.Height);
				Controls.Add(toolbar.Strip);
				left += size.Width;
				rowHeight = Math.Max(rowHeight, size.Height);
			}
			Height = top + rowHeight;
			if (mDockedPosition == DockedPosition.Left || mDockedPosition == DockedPosition.Right)
				Width = 0;
			ResumeLayout();
		}

		/// <summary>A new width places the strips again.</summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (mToolbarsManager != null && Width != mnArrangedWidth)
				mToolbarsManager.UpdateButtons();
		}
	}

	/// <summary>Owner of the toolbars and tools; shows them in its dock areas.</summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private readonly MiniToolbar mMiniToolbar = new MiniToolbar();
		private readonly ToolbarSettings mToolbarSettings;
		private readonly ToolbarsCollection mToolbars;
		private readonly ToolsCollection mTools;
		private bool mbVisible = true;
		private bool mbInitializing;
		internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();

		public event ToolClickEventHandler ToolClick;

		public UltraToolbarsManager(IContainer container)
		{
			container.Add(this);
			mToolbarSettings = new ToolbarSettings(this);
			mToolbars = new ToolbarsCollection(this);
			mTools = new ToolsCollection(this);
		}

		public int DesignerFlags { get; set; }

		public ContainerControl DockWithinContainer { get; set; }

		public Type DockWithinContainerBaseType { get; set; }

		public ImageList ImageListSmall { get; set; }

		public MiniToolbar MiniToolbar
		{
			get { return mMiniToolbar; }
		}

		public int ShowFullMenusDelay { get; set; }

		public bool ShowQuickCustomizeButton { get; set; }

		public ToolbarStyle Style { get; set; }

		public ToolbarsCollection Toolbars
		{
			get { return mToolbars; }
		}

		public ToolbarSettings ToolbarSettings
		{
			get { return mToolbarSettings; }
		}

		/// <summary>The tools: their SharedProps give caption, image and state to the toolbar tools of the same key.</summary>
		public ToolsCollection Tools
		{
			get { return mTools; }
		}

		/// <summary>Shows or hides all toolbars.</summary>
		public bool Visible
		{
			get { return mbVisible; }
			set { mbVisible = value; UpdateButtons(); }
		}

		public void BeginInit()
		{
			mbInitializing = true;
		}

		public void EndInit()
		{
			mbInitializing = false;
			UpdateButtons();
		}

		/// <summary>Makes the strips match the toolbars, tools and settings.</summary>
		internal void UpdateButtons()
		{
			if (mbInitializing)
				return;
			List<UltraToolbar> shown = new List<UltraToolbar>();
			foreach (UltraToolbar toolbar in mToolbars)
			{
				if (toolbar.Strip == null)
					toolbar.Strip = CreateStrip(toolbar);
				foreach (ToolStripItem item in toolbar.Strip.Items)
					UpdateButton(item);
				if (mbVisible && toolbar.Visible)
					shown.Add(toolbar);
			}
			shown.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
			foreach (UltraToolbarsDockArea area in DockAreas)
				area.Arrange(area.DockedPosition == DockedPosition.Top ? shown : new List<UltraToolbar>());
		}

		private ToolStrip CreateStrip(UltraToolbar toolbar)
		{
			ToolStrip strip = new ToolStrip();
			strip.Dock = DockStyle.None;
			strip.AutoSize = false;
			strip.GripStyle = ToolStripGripStyle.Hidden;
			strip.Name = toolbar.Key;
			foreach (ToolBase tool in toolbar.NonInheritedTools)
			{
				ToolStripButton button = new ToolStripButton();
				button.Name = tool.Key;
				button.Tag = tool;
				button.Click += Button_Click;
				strip.Items.Add(button);
			}
			return strip;
		}

		/// <summary>Caption, image, display style and enabled state from the manager's tool of the button's key.</summary>
		private void UpdateButton(ToolStripItem button)
		{
			ToolBase tool = (ToolBase)button.Tag;
			SharedProps props = (mTools[tool.Key] ?? tool).SharedProps;
			button.Text = props.Caption ?? tool.Key;
			button.Enabled = props.Enabled;
			Appearance appearance = props.AppearancesSmall.Appearance;
			object image = appearance == null ? null : appearance.Image;
			if (image is string && ImageListSmall != null && ImageListSmall.Images.ContainsKey((string)image))
				button.Image = ImageListSmall.Images[(string)image];
			else
				button.Image = image as Image;
			ToolDisplayStyle style = props.DisplayStyle != ToolDisplayStyle.Default ? props.DisplayStyle : mToolbarSettings.ToolDisplayStyle;
			if (button.Image == null || style == ToolDisplayStyle.TextOnlyAlways)
				button.DisplayStyle = ToolStripItemDisplayStyle.Text;
			else if (style == ToolDisplayStyle.ImageAndText)
				button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			else
				button.DisplayStyle = ToolStripItemDisplayStyle.Image;
			button.TextImageRelation = TextImageRelation.ImageBeforeText;
		}

		private void Button_Click(object sender, EventArgs e)
		{
			if (ToolClick != null)
				ToolClick(this, new ToolClickEventArgs((ToolBase)((ToolStripItem)sender).Tag));
		}
	}
}
