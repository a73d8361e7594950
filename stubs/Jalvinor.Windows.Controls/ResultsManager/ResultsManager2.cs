// Stands in for the controls library's results tree (Jalvinor.Windows.Controls.ResultsManager). Working replacement.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Jalvinor.CF.Settings;
using Jalvinor.CF.TestData;

namespace Jalvinor.Windows.Controls.ResultsManager
{
	/// <summary>
	/// A tree of the results folders and files. The root is taken from the store's LastPath: the folder
	/// above its first <c>.job</c> folder, else the path's own folder. Each node's Tag is its TreeItem.
	/// </summary>
	public class ResultsManager2 : UserControl
	{
		public ResultsManager2()
		{
			Tree = new TreeView();
			Tree.Dock = DockStyle.Fill;
			Tree.HideSelection = false;
			Controls.Add(Tree);
			ReloadTree(false);
		}

		public TreeView Tree { get; private set; }

		/// <summary>The selected node's item, or null.</summary>
		public TreeItem ActiveItem
		{
			get { return Tree.SelectedNode == null ? null : (TreeItem)Tree.SelectedNode.Tag; }
		}

		/// <summary>The checked nodes; without any, the selected node.</summary>
		public List<TreeNode> SelectedNodes
		{
			get
			{
				List<TreeNode> nodes = new List<TreeNode>();
				AddChecked(Tree.Nodes, nodes);
				if (nodes.Count == 0 && Tree.SelectedNode != null) nodes.Add(Tree.SelectedNode);
				return nodes;
			}
		}

		/// <summary>The files of the selected folder, or of the selected file's folder.</summary>
		public List<FileItem> Files
		{
			get
			{
				TreeNode node = Tree.SelectedNode;
				if (node != null && node.Parent != null && !IsFolder(node)) node = node.Parent;
				if (node == null) return new List<FileItem>();
				return GetAllFiles(node, false);
			}
		}

		/// <summary>The files under node (the node's own file when it is a file), in tree order.</summary>
		public List<FileItem> GetAllFiles(TreeNode node, bool recurse)
		{
			List<FileItem> files = new List<FileItem>();
			if (!IsFolder(node))
			{
				files.Add(((TreeItem)node.Tag).Files[0]);
				return files;
			}
			foreach (TreeNode child in node.Nodes)
			{
				if (!IsFolder(child)) files.Add(((TreeItem)child.Tag).Files[0]);
				else if (recurse) files.AddRange(GetAllFiles(child, true));
			}
			return files;
		}

		/// <summary>
		/// Rebuilds the tree from the store's LastPath. With keepSelection the node of the same path is
		/// selected again; otherwise (or when none was selected) LastPath's node when LastItem is "-2".
		/// </summary>
		public void ReloadTree(bool keepSelection)
		{
			string selected = keepSelection && ActiveItem != null ? ActiveItem.Filename : null;
			Tree.BeginUpdate();
			Tree.Nodes.Clear();
			string lastPath = StorePath(SettingsStore.Get("LastPath", string.Empty));
			string root = RootOf(lastPath);
			if (root != null && Directory.Exists(root)) AddChildren(Tree.Nodes, root);
			if (selected == null && SettingsStore.Get("LastItem", string.Empty) == "-2") selected = lastPath;
			TreeNode node = selected == null ? null : Find(Tree.Nodes, Trim(selected));
			if (node != null)
			{
				Tree.SelectedNode = node;
				node.EnsureVisible();
			}
			Tree.EndUpdate();
		}

		/// <summary>traces → TraceEditor, .atd/.fb1/.fbr → RulesEditor, .fbx → PowersEditor, else None
		/// (a folder by what it holds, in that order).</summary>
		public static DDOpenType GetOpenType(TreeItem item)
		{
			if (item.HasTrace) return DDOpenType.TraceEditor;
			if (item.HasATD) return DDOpenType.RulesEditor;
			if (item.Files.Exists(f => f.Type == ResultsItemType.OpmResults)) return DDOpenType.PowersEditor;
			return DDOpenType.None;
		}

		internal static bool IsFolder(TreeNode node)
		{
			return (int)((TreeItem)node.Tag).Type < (int)ItemType.Device;
		}

		/// <summary>The stored path with the separators of this system.</summary>
		static string StorePath(string path)
		{
			return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
		}

		static string Trim(string path)
		{
			return path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
		}

		static string RootOf(string path)
		{
			if (path.Length == 0) return null;
			path = Trim(path);
			string folder = path;
			while (!string.IsNullOrEmpty(folder))
			{
				if (folder.EndsWith(".job", StringComparison.OrdinalIgnoreCase)) return Path.GetDirectoryName(folder);
				folder = Path.GetDirectoryName(folder);
			}
			return Directory.Exists(path) ? path : Path.GetDirectoryName(path);
		}

		static void AddChildren(TreeNodeCollection nodes, string folder)
		{
			string[] dirs = Directory.GetDirectories(folder);
			Array.Sort(dirs, StringComparer.OrdinalIgnoreCase);
			foreach (string dir in dirs)
			{
				TreeItem item = new TreeItem(dir);
				TreeNode node = nodes.Add(item.Type == ResultsItemType.Folder ? Path.GetFileName(dir) : Path.GetFileNameWithoutExtension(dir));
				node.Tag = item;
				AddChildren(node.Nodes, dir);
			}
			foreach (FileItem file in new TreeItem(folder).Files)
			{
				nodes.Add(Path.GetFileName(file.FileName)).Tag = new TreeItem(file.FileName);
			}
		}

		static TreeNode Find(TreeNodeCollection nodes, string path)
		{
			foreach (TreeNode node in nodes)
			{
				if (string.Equals(Trim(((TreeItem)node.Tag).Filename), path, StringComparison.OrdinalIgnoreCase)) return node;
				TreeNode found = Find(node.Nodes, path);
				if (found != null) return found;
			}
			return null;
		}

		static void AddChecked(TreeNodeCollection nodes, List<TreeNode> list)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Checked) list.Add(node);
				AddChecked(node.Nodes, list);
			}
		}
	}
}
