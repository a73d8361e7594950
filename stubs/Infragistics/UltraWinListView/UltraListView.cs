// Working replacement for the UltraListView list control (outside library), only the members
// the program calls: a WinForms ListView in list view with check boxes, items keyed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	public enum SelectionType
	{
		Single
	}

	public enum UltraListViewStyle
	{
		List
	}

	public enum CheckBoxStyle
	{
		CheckBox
	}

	public delegate void ItemCheckStateChangedEventHandler(object sender, ItemCheckStateChangedEventArgs e);

	public class ItemCheckStateChangedEventArgs : EventArgs
	{
		public ItemCheckStateChangedEventArgs(UltraListViewItem item)
		{
			Item = item;
		}

		public UltraListViewItem Item { get; private set; }
	}

	public class UltraListViewItemSettings
	{
		public DefaultableBoolean AllowEdit { get; set; }
		public SelectionType SelectionType { get; set; }
	}

	public class UltraListViewListSettingsBase
	{
		public CheckBoxStyle CheckBoxStyle { get; set; }
	}

	public class UltraListViewItem
	{
		internal readonly ListViewItem mItem = new ListViewItem();
		private object mValue;

		public UltraListViewItem(string key)
		{
			Key = key;
			mItem.Name = key;
			mItem.Tag = this;
		}

		public string Key { get; private set; }

		public object Value
		{
			get { return mValue; }
			set
			{
				mValue = value;
				mItem.Text = value == null ? "" : value.ToString();
			}
		}

		public string Text
		{
			get { return mItem.Text; }
		}

		public CheckState CheckState
		{
			get { return mItem.Checked ? CheckState.Checked : CheckState.Unchecked; }
			set { mItem.Checked = value == CheckState.Checked; }
		}
	}

	public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
	{
		private readonly ListView mList;

		internal UltraListViewItemsCollection(ListView list)
		{
			mList = list;
		}

		public void Clear()
		{
			mList.Items.Clear();
		}

		public bool Exists(string key)
		{
			return mList.Items.ContainsKey(key);
		}

		public void Add(UltraListViewItem item)
		{
			mList.Items.Add(item.mItem);
		}

		public IEnumerator<UltraListViewItem> GetEnumerator()
		{
			List<UltraListViewItem> items = new List<UltraListViewItem>();
			foreach (ListViewItem i in mList.Items)
			{
				items.Add((UltraListViewItem)i.Tag);
			}
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class UltraListViewCheckedItemsCollection
	{
		private readonly ListView mList;

		internal UltraListViewCheckedItemsCollection(ListView list)
		{
			mList = list;
		}

		public int Count
		{
			get { return mList.CheckedItems.Count; }
		}

		public UltraListViewItem this[int index]
		{
			get { return (UltraListViewItem)mList.CheckedItems[index].Tag; }
		}
	}

	public class UltraListView : Control, ISupportInitialize
	{
		private readonly ListView mList = new ListView();

		/// <summary>
		/// The inner ListView is always a single-select list with check boxes. In this stub, View,
		/// ItemSettings and the CheckBoxStyle settings are only stored and change nothing, unlike
		/// Infragistics, where they set the layout, editing, selection and check boxes.
		/// </summary>
		public UltraListView()
		{
			mList.View = System.Windows.Forms.View.List;
			mList.CheckBoxes = true;
			mList.MultiSelect = false;
			mList.Dock = DockStyle.Fill;
			mList.ItemChecked += delegate(object sender, ItemCheckedEventArgs e)
			{
				if (ItemCheckStateChanged != null)
				{
					ItemCheckStateChanged(this, new ItemCheckStateChangedEventArgs((UltraListViewItem)e.Item.Tag));
				}
			};
			Controls.Add(mList);
			Items = new UltraListViewItemsCollection(mList);
			CheckedItems = new UltraListViewCheckedItemsCollection(mList);
			ItemSettings = new UltraListViewItemSettings();
			ViewSettingsDetails = new UltraListViewListSettingsBase();
			ViewSettingsList = new UltraListViewListSettingsBase();
		}

		public UltraListViewItemsCollection Items { get; private set; }
		public UltraListViewCheckedItemsCollection CheckedItems { get; private set; }
		public UltraListViewItemSettings ItemSettings { get; private set; }
		public UltraListViewStyle View { get; set; }
		public UltraListViewListSettingsBase ViewSettingsDetails { get; private set; }
		public UltraListViewListSettingsBase ViewSettingsList { get; private set; }

		public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
