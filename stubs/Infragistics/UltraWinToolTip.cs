// Stands in for Infragistics.Win.UltraWinToolTip (UltraToolTipManager, UltraToolTipInfo).
// Working replacement: the manager keeps one tooltip info per control and shows its text through a
// WinForms ToolTip.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
	/// <summary>Text (and look) of the tooltip of one control.</summary>
	public class UltraToolTipInfo
	{
		public UltraToolTipInfo()
		{
		}

		public UltraToolTipInfo(string toolTipText, ToolTipImage image, string toolTipTitle, DefaultableBoolean enabled)
		{
			ToolTipText = toolTipText;
		}

		public string ToolTipText { get; set; }

		public Appearance Appearance { get; set; }
	}

	/// <summary>Shows the tooltip infos given to controls through a WinForms ToolTip.</summary>
	public class UltraToolTipManager : Component
	{
		private readonly ToolTip mToolTip;
		private readonly Dictionary<Control, UltraToolTipInfo> mInfos = new Dictionary<Control, UltraToolTipInfo>();

		public UltraToolTipManager(IContainer container)
		{
			container.Add(this);
			mToolTip = new ToolTip(container);
		}

		public Appearance Appearance { get; set; }

		public ContainerControl ContainingControl { get; set; }

		public ToolTipDisplayStyle DisplayStyle { get; set; }

		public void SetUltraToolTip(Control control, UltraToolTipInfo info)
		{
			mInfos[control] = info;
			mToolTip.SetToolTip(control, info == null ? null : info.ToolTipText);
		}

		/// <summary>The info given to the control; a new empty one when it has none.</summary>
		public UltraToolTipInfo GetUltraToolTip(Control control)
		{
			UltraToolTipInfo info;
			if (!mInfos.TryGetValue(control, out info))
			{
				info = new UltraToolTipInfo();
				mInfos[control] = info;
			}
			return info;
		}
	}
}
