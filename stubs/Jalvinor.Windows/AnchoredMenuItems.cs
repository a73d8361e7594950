// Part of the Jalvinor.Windows stand-in (working replacement): the menu items that a component
// lists after an anchor item of a menu, replaced as a whole whenever its list changes.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalvinor.Windows
{
	internal class AnchoredMenuItems
	{
		private readonly List<ToolStripItem> mShown = new List<ToolStripItem>();

		/// <summary>Removes the items shown before and shows these after the anchor.</summary>
		public void Show(ToolStripItem anchor, IEnumerable<ToolStripMenuItem> items)
		{
			ToolStrip menu = anchor == null ? null : anchor.Owner;
			if (menu == null)
				return;
			foreach (ToolStripItem item in mShown)
			{
				menu.Items.Remove(item);
				item.Dispose();
			}
			mShown.Clear();
			int index = menu.Items.IndexOf(anchor);
			foreach (ToolStripMenuItem item in items)
			{
				menu.Items.Insert(index + 1 + mShown.Count, item);
				mShown.Add(item);
			}
		}
	}
}
