/*
 * Tests PrinoVik's folder-tree pieces over a temporary tree: FSDataProvider listing folders and
 * files, ProtectManager keeping the protected folders and files, and the DirsAndFilesProtect
 * chooser turning clicks and checks into those lists. The constructor builds a fresh tree for each
 * test, and Dispose deletes it. Folder tags end with a slash and file tags do not, and the Dir and
 * FileOf helpers follow that rule.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrinoVik;
using PrinoVik.FSProviders;
using Xunit;

namespace Tests
{
	public class PrinoVikTests : IDisposable
	{
		readonly string _root;
		readonly ITreeDataProvider _provider = new FSDataProvider();

		public PrinoVikTests()
		{
			// The tree holds docs, with a.txt, b.doc and old/c.txt, and music, with song.mp3.
			_root = Path.Combine(Path.GetTempPath(), "tree" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(_root, "docs", "old"));
			Directory.CreateDirectory(Path.Combine(_root, "music"));
			File.WriteAllText(Path.Combine(_root, "docs", "a.txt"), "a");
			File.WriteAllText(Path.Combine(_root, "docs", "b.doc"), "bb");
			File.WriteAllText(Path.Combine(_root, "docs", "old", "c.txt"), "ccc");
			File.WriteAllText(Path.Combine(_root, "music", "song.mp3"), "dddd");
		}

		public void Dispose()
		{
			Directory.Delete(_root, true);
		}

		/// <summary>A folder's tag, as the file-system provider gives it.</summary>
		string Dir(string relative)
		{
			return Path.Combine(_root, relative) + "/";
		}

		string FileOf(string relative)
		{
			return Path.Combine(_root, relative);
		}

		[Fact]
		public void FileSystemProviderListsAFolderTree()
		{
			// The children are sorted so the comparison does not depend on the order in which the
			// provider returns them.
			Assert.Equal(new[] { Dir("docs"), Dir("music") }, Sorted(_provider.GetChildsForNode(_root + "/")));
			ArrayList items = _provider.GetItemsForNode(Dir("docs"));
			// Only the two files directly inside docs count as items; the old subfolder does not.
			Assert.Equal(2, items.Count);
			ListViewItemData data = _provider.GetSubItemsForItem(items[0]);
			// The first item may be either file, so both are accepted.
			Assert.Contains(data.Tag.ToString(), new[] { FileOf("docs/a.txt"), FileOf("docs/b.doc") });
			// Root nodes are drive names without their trailing slash.
			Assert.Contains(new DriveInfo("/").Name.TrimEnd('/'), _provider.GetRootNodes().Cast<string>());
		}

		static string[] Sorted(System.Collections.Specialized.StringCollection list)
		{
			string[] result = new string[list.Count];
			list.CopyTo(result, 0);
			// Ordinal sorting compares character codes, so the result does not depend on culture.
			Array.Sort(result, StringComparer.Ordinal);
			return result;
		}

		[Fact]
		public void ProtectingAFolderCoversItsFilesAndUnprotectingOneSplitsIt()
		{
			// docs/ol is a file whose path is a prefix of the folder docs/old; the last part of
			// this test relies on it.
			File.WriteAllText(FileOf("docs/ol"), "e");
			ProtectManager manager = new ProtectManager();
			manager.DataProvider = _provider;
			manager.AddProtectDir(Dir("docs"));
			Assert.True(manager.IsProtectFile(FileOf("docs/a.txt")));
			Assert.True(manager.IsProtectDir(Dir("docs/old")));
			// The root is only partly protected, because docs is protected and music is not, so
			// its state is Indeterminate.
			Assert.Equal(CheckState.Indeterminate, manager.StateDir(_root + "/"));
			Assert.Equal(CheckState.Unchecked, manager.StateDir(Dir("music")));

			// Unprotecting one file inside a protected folder leaves its sibling file and
			// subfolder protected and makes the folder Indeterminate.
			manager.RemoveProtectFile(FileOf("docs/a.txt"));
			Assert.False(manager.IsProtectFile(FileOf("docs/a.txt")));
			Assert.True(manager.IsProtectFile(FileOf("docs/b.doc")));
			Assert.True(manager.IsProtectDir(Dir("docs/old")));
			Assert.Equal(CheckState.Indeterminate, manager.StateDir(Dir("docs")));

			// A file whose path begins a sibling folder's path stays protected when that folder is unprotected.
			manager.AddProtectDir(Dir("docs"));
			// docs is protected again first, so removing old splits it off while the rest of docs
			// stays covered.
			manager.RemoveProtectDir(Dir("docs/old"));
			Assert.False(manager.IsProtectDir(Dir("docs/old")));
			Assert.True(manager.IsProtectFile(FileOf("docs/ol")));
			Assert.True(manager.IsProtectFile(FileOf("docs/a.txt")));
		}

		[Fact]
		public void ChooserShowsTheTreeAndReportsTheCheckedFolderAndFile()
		{
			using (Form form = new Form())
			{
				DirsAndFilesProtect chooser = new DirsAndFilesProtect();
				chooser.Dock = DockStyle.Fill;
				chooser.DataProvider = _provider;
				chooser.ImagesProvider = new FSImagesProvider();
				chooser.EnableLiveProtect = true;
				form.Controls.Add(chooser);
				form.Show();
				chooser.LoadStartNodes();

				StateTreeView tree = chooser.TreeViewControl;
				TreeNode music = FindNode(tree.Nodes, Dir("music"));
				tree.SelectedNode = music;
				// OnKeyDown is protected, so Space is sent through reflection the way a key press
				// would be.
				MethodInfo keyDown = tree.GetType().GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
				keyDown.Invoke(tree, new object[] { new KeyEventArgs(Keys.Space) });
				// GetChecked is looked up by name on the tree's runtime type.
				Assert.Equal(CheckState.Checked, tree.GetType().GetMethod("GetChecked").Invoke(tree, new object[] { music }));

				// Selecting docs fills the list with its two files.
				tree.SelectedNode = FindNode(tree.Nodes, Dir("docs"));
				ListView list = chooser.ListViewControl;
				Assert.Equal(2, list.Items.Count);
				foreach (ListViewItem item in list.Items)
				{
					// Checking an item's box is what adds the file to the chooser's
					// ProtectManager.
					if (item.Tag.ToString() == FileOf("docs/a.txt"))
						item.Checked = true;
				}

				Assert.Equal(new[] { Dir("music") }, Sorted(chooser.ProtectManager.SortedProtectedDirs));
				Assert.Equal(new[] { FileOf("docs/a.txt") }, Sorted(chooser.ProtectManager.SortedProtectedFiles));
				// Live protection is enabled, but nothing was checked for it, so its list stays
				// empty.
				Assert.Equal(0, chooser.LiveProtectManager.SortedProtectedFiles.Count);
			}
		}

		/// <summary>Expands the tree down to the folder whose tag is given, as a user would.</summary>
		static TreeNode FindNode(TreeNodeCollection nodes, string tag)
		{
			foreach (TreeNode node in nodes)
			{
				// Nodes whose tag is not a string are skipped.
				string nodeTag = node.Tag as string;
				if (nodeTag == tag)
					return node;
				// A node whose tag begins the wanted tag is treated as an ancestor: it is expanded
				// and the search continues among its children.
				if (nodeTag != null && tag.StartsWith(nodeTag))
				{
					node.Expand();
					return FindNode(node.Nodes, tag);
				}
			}
			return null;
		}
	}
}
