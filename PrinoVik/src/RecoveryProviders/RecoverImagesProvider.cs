/*
 * Supplies icon images for the recovery tree and list views. The constructor loads fixed shell32
 * icons for the tree and one default list icon, using blank bitmaps when an icon handle is zero.
 * File-type icons are fetched on demand per extension and appended to the small and large list
 * images together, so one index serves both lists, and two caches keep the same icon from being
 * added twice. Tree indices are chosen from where the backslashes fall in a folder tag.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LanriVo;

namespace PrinoVik.RecoveryProviders
{
	/// <summary>
	/// An icons provider conatins all nessesary icons
	/// for treeview: local data tree.
	/// </summary>
	public class RecoverImagesProvider : Component, ITreeImagesProvider
	{
		ImageList treeViewImageList;
		
		/// <summary>
		/// Shell system icon index to a list position, so file types that share a system icon share
		/// one entry.
		/// </summary>
		Hashtable tbl_iIcon_idx_lv = new Hashtable();
		/// <summary>
		/// Extension key such as ".txt" to a list position; 0, the default icon, is stored when no
		/// icon could be loaded.
		/// </summary>
		Hashtable tbl_path_view_idx = new Hashtable();
      ImageList listViewSmallImageList;
      ImageList listViewLargeImageList;
		

      #region Construnctor

      public RecoverImagesProvider()
      {
         // TreeView
         this.treeViewImageList = new ImageList();
         this.treeViewImageList.ImageSize = new Size(16, 16);

			// ListView (Small)
         this.listViewSmallImageList = new ImageList();
         this.listViewSmallImageList.ImageSize = new Size(16, 16);


			// ListView (Large)
         this.listViewLargeImageList = new ImageList();
         this.listViewLargeImageList.ImageSize = new Size(32, 32);

         // Each image below is added in a fixed order, so tree positions 0 to 3 are the values
         // GetIndexInTreeView and GetSelectedIndexInTreeView return; a blank 16x16 bitmap is used
         // when the handle is zero.
         IntPtr hIcon = ImageService.GetIconFromDll(Environment.SystemDirectory + "\\shell32.dll", 3);
         Bitmap bitmap;
         if (hIcon == IntPtr.Zero)
         {
            bitmap = new Bitmap(16, 16);
         }
         else
         {
            bitmap = ImageService.Compress2(Bitmap.FromHicon(hIcon));
         }
         this.treeViewImageList.Images.Add(bitmap);
         
         // TreeView - open folder
         hIcon = ImageService.GetIconFromDll(Environment.SystemDirectory + "\\shell32.dll", 4);
         Bitmap bitmap_close;
         if (hIcon == IntPtr.Zero)
         {
            bitmap_close = new Bitmap(16, 16);
         }
         else
         {
            bitmap_close = ImageService.Compress2(Bitmap.FromHicon(hIcon));
         }
         this.treeViewImageList.Images.Add(bitmap_close);

         // TrewView - 2 load icons
         hIcon = ImageService.GetIconFromDll(Environment.SystemDirectory + "\\shell32.dll", 17);
         Bitmap bitmap_load;
         if (hIcon == IntPtr.Zero)
         {
            bitmap_load = new Bitmap(16, 16);
         }
         else
         {
            bitmap_load = ImageService.Compress2(Bitmap.FromHicon(hIcon));
         }
         this.treeViewImageList.Images.Add(bitmap_load);

			// TreeView - a drive icon
         hIcon = ImageService.GetIconFromDll(Environment.SystemDirectory + "\\shell32.dll", 8);
         Bitmap bitmap_drive;
         if (hIcon == IntPtr.Zero)
         {
            bitmap_drive = new Bitmap(16, 16);
         }
         else
         {
            bitmap_drive = ImageService.Compress2(Bitmap.FromHicon(hIcon));
         }
         this.treeViewImageList.Images.Add(bitmap_drive);


			// ListView (Small)
         hIcon = ImageService.GetIconFromDll(Environment.SystemDirectory + "\\shell32.dll", 0);
         // This default icon takes position 0 in both list image lists, the index returned for
         // extensions without an icon; the small list gets a compressed copy, the large list the
         // original.
         Bitmap bitmap_first;
         if (hIcon == IntPtr.Zero)
         {
            bitmap_first = new Bitmap(32, 32);
         }
         else
         {
            bitmap_first = Bitmap.FromHicon(hIcon);
         }
         this.listViewSmallImageList.Images.Add(ImageService.Compress2(bitmap_first));

         // ListView (Large)
         this.listViewLargeImageList.Images.Add(bitmap_first);
		}
		#endregion


		#region Public
      /// <summary>
      /// Returns instance of treeviewimagelist whice contains
      /// all icon which connected with treeview.
      /// </summary>

      public ImageList TreeViewImages { get { return treeViewImageList; } }

      /// <summary>
      /// Returns instance of imagelist whice contains
      /// all icon which connected with listview. Used in method
      /// DisplayMode(.small)
      /// </summary>
      public ImageList ListViewSmallImages { get { return listViewSmallImageList; } }

      /// <summary>
      /// Returns instance of imagelist whice contains
      /// all icon which connected with listview. Used in method
      /// DisplayMode(.large)
      /// </summary>
      public ImageList ListViewLargeImages { get { return listViewLargeImageList; } }
		#endregion
		

		#region ITreeImagesProvider Members

		int ITreeImagesProvider.GetIndexInListView(object item)
		{
			RecoverFileInfo fileInfo = (RecoverFileInfo)item;
			
			string fileExt = String.Empty;
			
			int dotPos = fileInfo.FileName.LastIndexOf(".");
			if (dotPos != -1)
			{
				fileExt = fileInfo.FileName.Substring(dotPos + 1, fileInfo.FileName.Length - dotPos - 1);
			}
         // Files without an extension all share the key ".".
         string path = "." + fileExt;

         int result = 0;
			if (tbl_path_view_idx[path] == null)
			{
			    // Get large and small icons
				 ImageService.SHFILEINFO fInfo_Sm = ImageService.GetIconInfo(path, ImageService.SHGFI.USEFILEATTRIBUTES | ImageService.SHGFI.ICON);
				 ImageService.SHFILEINFO fInfo_Sm_LNK = ImageService.GetIconInfo(path, ImageService.SHGFI.USEFILEATTRIBUTES | ImageService.SHGFI.ICON | ImageService.SHGFI.SMALLICON);

				 // An extension that maps to an already added system icon reuses its position.
				 if (tbl_iIcon_idx_lv[fInfo_Sm.iIcon] == null)
				 {			
				 	 // If neither handle loads, result stays 0 and nothing is added.
				 	 if (fInfo_Sm.hIcon != IntPtr.Zero || fInfo_Sm_LNK.hIcon != IntPtr.Zero)
				 	 {
				 	 	Bitmap bm_Large = null;
					 	Bitmap bm_Sml_LNK = null; 

						if (fInfo_Sm.hIcon != IntPtr.Zero)
						{
							bm_Large = Bitmap.FromHicon(fInfo_Sm.hIcon);	
						}
						if (fInfo_Sm_LNK.hIcon != IntPtr.Zero)
						{
							bm_Sml_LNK = Bitmap.FromHicon(fInfo_Sm_LNK.hIcon);
						}
						// A missing size is made from the other: the large bitmap from the small
						// handle, or the small one by compressing the large bitmap.
						if (fInfo_Sm.hIcon == IntPtr.Zero)
						{
							bm_Large = Bitmap.FromHicon(fInfo_Sm_LNK.hIcon);
						}
						if (fInfo_Sm_LNK.hIcon == IntPtr.Zero)
						{
							bm_Sml_LNK = ImageService.Compress2(bm_Large);
						}

					    // Both lists grow together, so the new small index is also the large
					    // index.
					    this.listViewSmallImageList.Images.Add(bm_Sml_LNK);
						this.listViewLargeImageList.Images.Add(bm_Large);
						
						result = this.listViewSmallImageList.Images.Count - 1;
						tbl_iIcon_idx_lv.Add(fInfo_Sm.iIcon, result);
				 	 }
				 }
				 else
				 {
					 result = (int)tbl_iIcon_idx_lv[fInfo_Sm.iIcon];
				 }

				 // Handles are released once the bitmaps exist; the extension is cached even when
				 // the result is 0, so a failed lookup is not retried.
				 ImageService.DestroyIcon(fInfo_Sm.hIcon);
				 ImageService.DestroyIcon(fInfo_Sm_LNK.hIcon);

				 tbl_path_view_idx.Add(path, result);
			}

			return (int)tbl_path_view_idx[path];
		}

		public int GetIndexInTreeView(object tag)
		{
			string path = (string)tag;
			// Логический диск?
			int firstSlash = path.IndexOf("\\");

			// E.g. "C:\" has its first backslash at the end and gets 2, "C:\docs\" has its second
			// backslash at the end and gets 3, and "C:\docs\sub\" gets the closed folder image 0.
			if (firstSlash == path.Length-1) 
			{
				return 2;
			}
			if (path.IndexOf("\\", firstSlash + 1) == path.Length - 1)
			{
				return 3;
			}

			return 0; // icon of folder
		}

		public int GetSelectedIndexInTreeView(object tag)
		{
			string path = (string)tag;
			// Логический диск?
			int firstSlash = path.IndexOf("\\");
			// Same levels as GetIndexInTreeView, except deeper folders get the open folder image 1
			// when selected.
			if (firstSlash == path.Length-1) 
			{
				return 2;
			}
			if (path.IndexOf("\\", firstSlash + 1) == path.Length - 1)
			{	return 3;
			}
			return 1; // icon of opened folder
		}
		#endregion
	}
}
