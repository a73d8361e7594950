// Stands in for the Infragistics.Win base types (appearance, font data and shared enums) used by the
// main window's designer code. Working replacement: the appearances carry the image the tab strip and
// toolbar stand-ins show; the rest only holds what the designer and ApplyResources set.
using System;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }

	public enum ToolTipImage { Default, None }

	public enum TextPlacement { RightOfImage, BelowImage }

	public enum ToolTipDisplayStyle { Standard, Office2007 }

	/// <summary>Font settings of an appearance (only set through ApplyResources).</summary>
	public class FontData
	{
	}

	/// <summary>Look of a tab, tool or tooltip. Image is an Image or a key of the owner's image list.</summary>
	public class Appearance
	{
		private readonly FontData mFontData = new FontData();

		public object Image { get; set; }

		public FontData FontData
		{
			get { return mFontData; }
		}

		public string ForceApplyResources { get; set; }
	}
}
