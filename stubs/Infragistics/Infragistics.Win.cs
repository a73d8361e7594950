// Stands in for the Infragistics.Win base types (appearance, font data and shared enums) used by the
// main window's designer code. Working replacement: the appearances carry the image the tab strip and
// toolbar stand-ins show; the rest only holds what the designer and ApplyResources set.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }

	public enum ToolTipImage { Default, None }

	public enum TextPlacement { RightOfImage, BelowImage }

	public enum ToolTipDisplayStyle { Standard, Office2007 }

	/// <summary>Items kept in the order added and found by key: the stand-ins' keyed collections.</summary>
	public abstract class KeyedItems<T> : IEnumerable<T> where T : class
	{
		private readonly List<T> mItems = new List<T>();
		private readonly Func<T, string> mKey;

		protected KeyedItems(Func<T, string> key)
		{
			mKey = key;
		}

		/// <summary>The item with this key, or null.</summary>
		public T this[string key]
		{
			get { return mItems.Find(i => mKey(i) == key); }
		}

		public void AddRange(T[] items)
		{
			foreach (T item in items)
			{
				Adding(item);
				mItems.Add(item);
			}
			Added();
		}

		/// <summary>Called for each item before it is added.</summary>
		protected abstract void Adding(T item);

		/// <summary>Called once the items of AddRange are in.</summary>
		protected virtual void Added()
		{
		}

		public IEnumerator<T> GetEnumerator()
		{
			return mItems.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return mItems.GetEnumerator();
		}
	}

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
