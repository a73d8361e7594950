// Stands in for Jalvinor.Windows.WeblinkToolstripMenuItem and Weblink (the Help menu's web links).
// Working replacement: Weblink.LoadFromXML reads <Weblinks><Weblink Text="…" Url="…"/></Weblinks>;
// the links are shown as menu items after WeblinkItem; a click raises MenuItemClicked with the
// Weblink as sender; Launch opens the URL with the system's handler.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Jalvinor.Windows
{
	public class Weblink
	{
		public string Text { get; set; }

		public string Url { get; set; }

		/// <summary>Reads the links of the file; with replaceVariables, {AppPath} in a URL becomes baseFolder.</summary>
		public static IEnumerable<Weblink> LoadFromXML(string xmlFile, string baseFolder, bool replaceVariables)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(xmlFile);
			List<Weblink> links = new List<Weblink>();
			foreach (XmlElement element in doc.SelectNodes("/Weblinks/Weblink"))
			{
				Weblink link = new Weblink();
				link.Text = element.GetAttribute("Text");
				link.Url = element.GetAttribute("Url");
				if (replaceVariables)
					link.Url = link.Url.Replace("{AppPath}", baseFolder);
				links.Add(link);
			}
			return links;
		}

		/// <summary>Opens the URL with the system's handler.</summary>
		public void Launch()
		{
			Process.Start(Url);
		}
	}

	public class WeblinkToolstripMenuItem : Component, ISupportInitialize
	{
		private readonly List<Weblink> mWeblinks = new List<Weblink>();
		private readonly AnchoredMenuItems mShown = new AnchoredMenuItems();

		public event EventHandler MenuItemClicked;

		public WeblinkToolstripMenuItem(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>The menu item after which the links are listed.</summary>
		public ToolStripItem WeblinkItem { get; set; }

		public List<Weblink> Weblinks
		{
			get { return mWeblinks; }
		}

		public void BeginInit()
		{
		}

		/// <summary>Shows the links after WeblinkItem.</summary>
		public void EndInit()
		{
			mShown.Show(WeblinkItem, mWeblinks.Select(l => new ToolStripMenuItem(l.Text, null, Item_Click) { Tag = l }));
		}

		private void Item_Click(object sender, EventArgs e)
		{
			if (MenuItemClicked != null)
				MenuItemClicked(((ToolStripItem)sender).Tag, EventArgs.Empty);
		}
	}
}
