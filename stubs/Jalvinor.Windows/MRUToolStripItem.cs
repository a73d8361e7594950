// Stands in for Jalvinor.Windows.MRUToolStripItem (recent-files list of a menu) and the
// Jalvinor.Windows.MRUFiles enums. Working replacement: keeps up to MaxFiles paths, newest first, in the
// settings store under StorageName ('|'-separated) and shows them as menu items after MruItem; a click
// on one raises MRUItemClicked with its path.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Jalvinor.CF.Settings;

namespace Jalvinor.Windows.MRUFiles
{
	public enum MRUStyle { XPList }

	public enum StorageStyle { CompanyAppUser }
}

namespace Jalvinor.Windows
{
	public delegate void MRUItemClickedHandler(object sender, MRUItemClickedEventArgs e);

	public class MRUItemClickedEventArgs : EventArgs
	{
		public MRUItemClickedEventArgs(string file)
		{
			File = file;
		}

		public string File { get; private set; }
	}

	public class MRUToolStripItem : Component, ISupportInitialize
	{
		private readonly AnchoredMenuItems mShown = new AnchoredMenuItems();

		public event MRUItemClickedHandler MRUItemClicked;

		public MRUToolStripItem(IContainer container)
		{
			container.Add(this);
		}

		public int MaxFiles { get; set; }

		/// <summary>The menu item after which the files are listed.</summary>
		public ToolStripItem MruItem { get; set; }

		public MRUFiles.MRUStyle MRUStyle { get; set; }

		public string StorageName { get; set; }

		public MRUFiles.StorageStyle StorageStyle { get; set; }

		/// <summary>The stored paths, newest first.</summary>
		private List<string> Files
		{
			get
			{
				string stored = SettingsStore.Get(StorageName, "");
				return new List<string>(stored.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
			}
		}

		/// <summary>Puts the path at the top of the list (once), keeps MaxFiles of them and shows them.</summary>
		public void AddFile(string path)
		{
			List<string> files = Files;
			files.RemoveAll(f => string.Equals(f, path, StringComparison.OrdinalIgnoreCase));
			files.Insert(0, path);
			if (files.Count > MaxFiles)
				files.RemoveRange(MaxFiles, files.Count - MaxFiles);
			SettingsStore.Set(StorageName, string.Join("|", files.ToArray()));
			ShowFiles();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			ShowFiles();
		}

		private void ShowFiles()
		{
			mShown.Show(MruItem, Files.Select((f, i) => new ToolStripMenuItem(string.Format("&{0} {1}", i + 1, f), null, Item_Click) { Tag = f }));
		}

		private void Item_Click(object sender, EventArgs e)
		{
			if (MRUItemClicked != null)
				MRUItemClicked(this, new MRUItemClickedEventArgs((string)((ToolStripItem)sender).Tag));
		}
	}
}
