/*
 * Declares two contracts for a tree-and-list view. One supplies root and special node names, child
 * nodes, items, item subitems and column layout. The other supplies image lists and the image
 * index for each node or item.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace PrinoVik
{
	public interface ITreeDataProvider
	{
		string GetSpecialRootNodeName();
		StringCollection GetSpecialNodes();
		StringCollection GetRootNodes();
		StringCollection GetChildsForNode(object tag);
		ArrayList GetItemsForNode(object tag);
		ListViewItemData GetSubItemsForItem(object item);
		StringCollection GetColumnNames();
		int GetColumnWidth( string columnName );
		bool UseChache { get; }
	}

	public interface ITreeImagesProvider
	{
		ImageList TreeViewImages { get; }
		ImageList ListViewSmallImages { get; }
		ImageList ListViewLargeImages { get; }
		int GetIndexInTreeView(object tag);
		int GetSelectedIndexInTreeView(object tag);
		int GetIndexInListView(object item);
	}
}
