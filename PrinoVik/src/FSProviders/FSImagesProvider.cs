/*
 * Supplies shell icons for a file-system tree view and list view through ITreeImagesProvider,
 * filling three ImageLists as paths are requested: 16x16 for the tree, and 16x16 and 32x32 for the
 * list. Icons come from ImageService shell file info. Each table maps the shell's icon index iIcon
 * to a position in its own image list, so one bitmap is added per distinct icon rather than per
 * path. The constructor seeds fallback images so that tree positions 0 and 1 and list position 0
 * always exist; these are returned when no icon can be obtained.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using LanriVo;

namespace PrinoVik.FSProviders
{
	public class FSImagesProvider : System.ComponentModel.Component, ITreeImagesProvider
	{
		private System.Windows.Forms.ImageList treeViewImageList;
		private System.Windows.Forms.ImageList listViewSmallImageList;
		private System.Windows.Forms.ImageList listViewLargeImageList;

		/// <summary>
		/// iIcon to position in both list-view image lists; small and large images are always added
		/// in pairs, so one position serves both.
		/// </summary>
		private Hashtable tbl_iIcon_idx_lv = new Hashtable();
		/// <summary>
		/// Separate tables for unselected and selected tree icons, because the two lookups use
		/// different shell flags.
		/// </summary>
		private Hashtable tbl_iIcon_idx_tv_ns = new Hashtable();
		private Hashtable tbl_iIcon_idx_tv_s = new Hashtable();

		/// <summary>
		/// Per-path memo of the list-view position, so each path queries the shell only once.
		/// </summary>
		private Hashtable tbl_path_view_idx = new Hashtable();

		public FSImagesProvider()
		{
			treeViewImageList = new System.Windows.Forms.ImageList();
			
			treeViewImageList.ImageSize = new Size(16, 16);
			listViewSmallImageList = new System.Windows.Forms.ImageList();
			listViewSmallImageList.ImageSize = new Size(16, 16);
			listViewLargeImageList = new System.Windows.Forms.ImageList();
			listViewLargeImageList.ImageSize = new Size(32, 32);

			IntPtr ricon;

			ricon = ImageService.GetIconFromDll(Environment.SystemDirectory + @"\shell32.dll", 3);
			Bitmap b1;
			// A blank bitmap stands in when the icon cannot be loaded, so the seeded positions
			// stay fixed.
			if (ricon == IntPtr.Zero)
			{
				b1 = new Bitmap(16, 16);
			}
			else
			{
				b1 = ImageService.Compress2(Bitmap.FromHicon(ricon));
			}
			treeViewImageList.Images.Add(b1);

			ricon = ImageService.GetIconFromDll(Environment.SystemDirectory + @"\shell32.dll", 4);
			Bitmap b2;
			if (ricon == IntPtr.Zero)
			{
				b2 = new Bitmap(16, 16);
			}
			else
			{
				b2 = ImageService.Compress2(Bitmap.FromHicon(ricon));
			}
			treeViewImageList.Images.Add(b2);

			ricon = ImageService.GetIconFromDll(Environment.SystemDirectory + @"\shell32.dll", 0);
			Bitmap b;
			if (ricon == IntPtr.Zero)
			{
				b = new Bitmap(32, 32);
			}
			else
			{
				b = Bitmap.FromHicon(ricon);
			}
			// Both list-view lists get an entry at position 0, keeping their positions aligned for
			// later pairs.
			listViewSmallImageList.Images.Add(ImageService.Compress2(b));
			listViewLargeImageList.Images.Add(b);

		}

		public System.Windows.Forms.ImageList TreeViewImages
		{
			get { return treeViewImageList; }
		}

		public System.Windows.Forms.ImageList ListViewSmallImages
		{
			get { return listViewSmallImageList; }
		}

		public System.Windows.Forms.ImageList ListViewLargeImages
		{
			get { return listViewLargeImageList; }
		}

		#region ITreeImagesProvider Members

		/// <summary>
		/// Memoized per tag. On the first call it asks the shell for both the large and the small
		/// icon, and a not-yet-seen iIcon adds a pair of bitmaps. If both handles are zero, idx
		/// stays 0, so the path maps to the seeded fallback, and that 0 is memoized.
		/// </summary>
		public int GetIndexInListView(Object tag)
		{
			string path = (string)tag;

			int idx = 0;

			if (tbl_path_view_idx[tag] == null)
			{
				ImageService.SHFILEINFO _tmpic = ImageService.GetIconInfo(path, ImageService.SHGFI.ICON);
				ImageService.SHFILEINFO _tmpii = ImageService.GetIconInfo(path, ImageService.SHGFI.ICON | ImageService.SHGFI.SMALLICON);

				#region lv
				if (tbl_iIcon_idx_lv[_tmpic.iIcon] == null)
				{
					if (_tmpic.hIcon != IntPtr.Zero || _tmpii.hIcon != IntPtr.Zero)
					{
						Bitmap b1 = null;
						Bitmap b2 = null;

						if (_tmpic.hIcon != IntPtr.Zero)
						{
							b1 = Bitmap.FromHicon(_tmpic.hIcon);
						}
						if (_tmpii.hIcon != IntPtr.Zero)
						{
							b2 = Bitmap.FromHicon(_tmpii.hIcon);
						}

						// Covers a missing handle from the other size: a missing large icon is
						// replaced by the small one, and a missing small icon is made from the
						// large one through Compress2.
						if (_tmpic.hIcon == IntPtr.Zero)
						{
							b1 = Bitmap.FromHicon(_tmpii.hIcon);
						}
						if (_tmpii.hIcon == IntPtr.Zero)
						{
							b2 = ImageService.Compress2(b1);
						}

						listViewSmallImageList.Images.Add(b2);
						listViewLargeImageList.Images.Add(b1);


						// The small and large lists grow together, so the last small-list position
						// is also the large image's position.
						idx = listViewSmallImageList.Images.Count - 1;
						tbl_iIcon_idx_lv.Add(_tmpic.iIcon, idx);
					}
				}
				else
				{
					idx = (int)tbl_iIcon_idx_lv[_tmpic.iIcon];
				}
				#endregion

				// Releases both shell icon handles once the bitmaps have been made, including when
				// the iIcon was already known.
				ImageService.DestroyIcon(_tmpic.hIcon);
				ImageService.DestroyIcon(_tmpii.hIcon);

				tbl_path_view_idx.Add(tag, idx);
			}

			return (int)tbl_path_view_idx[tag];
		}

		/// <summary>
		/// Returns the tree position for strPath, adding a bitmap the first time an iIcon appears
		/// in tbl. When the shell gives no handle it returns the seeded fallback (1 if selected, 0
		/// otherwise) without caching, so the next call asks the shell again.
		/// </summary>
		private static int GetIconIdx(string strPath, bool selected, ImageList imageList, Hashtable tbl)
		{
			LanriVo.ImageService.SHGFI _shgFlag = LanriVo.ImageService.SHGFI.ICON;
			if (selected)
			{
				_shgFlag |= ImageService.SHGFI.OPENICON;
			}

			ImageService.SHFILEINFO _sfi = ImageService.GetIconInfo(strPath, _shgFlag);

			if (tbl[_sfi.iIcon] == null)
			{
				if (_sfi.hIcon == IntPtr.Zero)
				{
					if (selected)
					{
						return 1;
					}

					return 0;
				}

				Bitmap _icon = Bitmap.FromHicon(_sfi.hIcon);
				Bitmap _icon_small = ImageService.Compress2(_icon);
				imageList.Images.Add(_icon_small);

				tbl.Add(_sfi.iIcon, imageList.Images.Count - 1);
			}

			// The handle is destroyed on every path that reaches here, including when the position
			// was already cached.
			ImageService.DestroyIcon(_sfi.hIcon);
			return (int)tbl[_sfi.iIcon];
		}

		public int GetIndexInTreeView(Object tag)
		{
			string path = (string)tag;

			int indx = GetIconIdx(path, false, treeViewImageList, tbl_iIcon_idx_tv_ns);
			return indx;
		}

		public int GetSelectedIndexInTreeView(Object tag)
		{
			string path = (string)tag;
			int indx = GetIconIdx(path, true, treeViewImageList, tbl_iIcon_idx_tv_s);

			// Position 0 is the unselected fallback, so it is replaced by the selected fallback 1.
			if (indx != 0)
			{
				return indx;
			}
			
			return 1;
		}
		#endregion
	}
}
