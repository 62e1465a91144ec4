using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LanriVo
{
	public sealed class ImageService
	{
		#region Api Definitions

		//structure for holding returned file information
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct SHFILEINFO
		{
			const int MAX_PATH = 260;
			const int MAX_TYPE = 80;
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_TYPE)]
			public string szTypeName;

			/// <summary>
			/// The parameter only exists because a struct cannot declare a parameterless
			/// constructor. Its value is unused.
			/// </summary>
			public SHFILEINFO(bool b)
			{
				hIcon = IntPtr.Zero;
				iIcon = 0;
				dwAttributes = 0;
				szDisplayName = "";
				szTypeName = "";
			}
		};

		//function to return an icon index for a the given file, indicating the the attributes, size and
		//UsageFlags required
		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		static extern int SHGetFileInfo(string pszPath, int dwFileAttributes, out SHFILEINFO psfi, uint cbfileInfo, SHGFI uFlags);

		// constants for my function
		[FlagsAttribute]
		public enum SHGFI
		{
			Icon = 0x000000100,     // get icon
			DisplayName = 0x000000200,     // get display name
			TypeName = 0x000000400,     // get type name
			Attributes = 0x000000800,     // get attributes
			IconLocation = 0x000001000,     // get icon location
			ExeType = 0x000002000,     // return exe type
			SysIconIndex = 0x000004000,     // get system icon index
			LinkOverlay = 0x000008000,     // put a link overlay on icon
			Selected = 0x000010000,     // show icon in selected state
			Attr_Specified = 0x000020000,     // get only specified attributes
			/// <summary>
			/// LargeIcon is zero, so it is the default whenever SmallIcon is not set.
			/// </summary>
			LargeIcon = 0x000000000,     // get large icon
			SmallIcon = 0x000000001,     // get small icon
			OpenIcon = 0x000000002,     // get open icon
			ShellIconSize = 0x000000004,     // get shell size icon
			PIDL = 0x000000008,     // pszPath is a pidl
			UseFileAttributes = 0x000000010,     // use passed dwFileAttribute
			AddOverlays = 0x000000020,     // apply the appropriate overlays
			OverlayIndex = 0x000000040,     // Get the index of the overlay
			ICON = Icon,
			SMALLICON = SmallIcon,
			OPENICON = OpenIcon,
			SHGFI_TYPENAME = TypeName,
			USEFILEATTRIBUTES = UseFileAttributes,
			SHGFI_USEFILEATTRIBUTES = UseFileAttributes,
		}
	
		private const int FILE_ATTRIBUTE_NORMAL = 0x00000080;

		[DllImport("Shell32.dll", CharSet = CharSet.Auto)]
		public static extern uint ExtractIconEx(string lpszFile, int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall, uint nIcons);

		[DllImport("user32.dll")]
		public static extern bool DestroyIcon(IntPtr hIcon);

		#endregion
		
		public static ImageService.SHFILEINFO GetIconInfo(string strPath, SHGFI flags) 
		{
			// create an instance of my structure

			ImageService.SHFILEINFO shinfo = new ImageService.SHFILEINFO(true);


			//get the size of our structure
			int cbSize = Marshal.SizeOf(shinfo);
			//  call the function and obtain the icon structure we will need to get

			int fileAttributes = ImageService.FILE_ATTRIBUTE_NORMAL;

			// FILE_ATTRIBUTE_NORMAL is passed, but the shell only uses it when flags include
			// UseFileAttributes. Otherwise the path is read from disk. The return value is
			// ignored, so callers detect failure through hIcon being zero.
			ImageService.SHGetFileInfo(strPath, fileAttributes, out shinfo, (uint)cbSize, flags);
			return shinfo;
		}

		/// <summary>
		/// Returns only the large icon handle. It is zero when extraction fails.
		/// </summary>
		public static IntPtr GetIconFromDll(string pathToDll, int iconIndex)
		{
			IntPtr[] largeIcon = new IntPtr[1];
			IntPtr[] smallIcon = new IntPtr[1];

			ExtractIconEx(pathToDll, iconIndex, largeIcon, smallIcon, 1);
			return largeIcon[0];
		}

		private static Color NormalizeColor(Color color)
		{
			// Blends the color over white by its alpha. For example, A=128 and R=0 give alpha of
			// about 0.502 and red of 255 - 255*0.502, about 127. A fully transparent pixel always
			// becomes white.
			var alpha = color.A / 255.0;

			var red = 255.0 - (255.0 - color.R) * alpha;
			var green = 255.0 - (255.0 - color.G) * alpha;
			var blue = 255.0 - (255.0 - color.B) * alpha;

			// The result is always opaque, so callers can average channels without weighting by
			// alpha.
			return Color.FromArgb(255, (int)red, (int)green, (int)blue);
		}

		/// <summary>
		/// Halves each dimension by averaging 2x2 blocks. Odd widths and heights lose their last
		/// column or row, e.g. 33x33 becomes 16x16. A 1-pixel-wide or 1-pixel-high input gives a
		/// zero dimension, which the Bitmap constructor rejects.
		/// </summary>
		public static Bitmap Compress2(Bitmap largeBitmap)
		{
			Bitmap smallBitmap = new Bitmap(largeBitmap.Width / 2, largeBitmap.Height / 2);

			// The top-left pixel is taken as the background. Every pixel of exactly that color is
			// treated as white before averaging.
			var backgroundColor = largeBitmap.GetPixel(0, 0);
			var whiteColor = Color.FromArgb(255,255,255,255);
			for (int i = 0; i < smallBitmap.Width; i++)
			{
				for (int j = 0; j < smallBitmap.Height; j++)
				{
					var p1 = largeBitmap.GetPixel(2 * i + 0, 2 * j + 0);
					if (p1 == backgroundColor)
					{
						p1 = whiteColor;
					}
					var p2 = largeBitmap.GetPixel(2 * i + 1, 2 * j + 0);
					if (p2 == backgroundColor)
					{
						p2 = whiteColor;
					}
					var p3 = largeBitmap.GetPixel(2 * i + 0, 2 * j + 1);
					if (p3 == backgroundColor)
					{
						p3 = whiteColor;
					}
					var p4 = largeBitmap.GetPixel(2 * i + 1, 2 * j + 1);
					if (p4 == backgroundColor)
					{
						p4 = whiteColor;
					}

					p1 = NormalizeColor(p1);
					p2 = NormalizeColor(p2);
					p3 = NormalizeColor(p3);
					p4 = NormalizeColor(p4);

					// Integer division truncates, e.g. red values 255, 255, 255 and 0 give 191.
					var newColor = Color.FromArgb(255, (p1.R + p2.R + p3.R + p4.R) / 4, (p1.G + p2.G + p3.G + p4.G) / 4, (p1.B + p2.B + p3.B + p4.B) / 4);
					smallBitmap.SetPixel(i, j, newColor);
				}
			}
			return smallBitmap;
		}

		/// <summary>
		/// Returns the index of the path's icon, caching it in tbl so each path is extracted only
		/// once. The two lists must stay in step: the halved icon goes to imageList and the
		/// full-size one to imageList2, so both share the index stored in tbl.
		/// </summary>
		public static int GetIconIdx_List(string strPath, ImageList imageList, ImageList imageList2, Hashtable tbl)
		{
			if (tbl[strPath] == null)
			{


				SHGFI infoFlags = SHGFI.Icon;

				ImageService.SHFILEINFO info = GetIconInfo(strPath, infoFlags);

				if (info.hIcon == IntPtr.Zero)
				{
					// Index 0 is returned when the shell gives no icon. Nothing is cached in that
					// case, so the lookup is repeated on the next call.
					return 0;
				}
				else
				{
					System.Drawing.Bitmap bmp = System.Drawing.Bitmap.FromHicon(info.hIcon);
					DestroyIcon(info.hIcon);
					
					imageList.Images.Add(Compress2(bmp));
					
					imageList2.Images.Add(bmp);
					// The index is taken from imageList after both adds. It matches imageList2
					// only while both lists started with the same count.
					tbl.Add(strPath, imageList.Images.Count - 1);

					return (int)tbl[strPath];
				}

			}
			else
			{
				return (int)tbl[strPath];
			}


		}

		/// <summary>
		/// Returns null when the shell supplies no icon for the path.
		/// </summary>
		public static System.Drawing.Bitmap GetIcon(string strPath)
		{
			var infoFlags = SHGFI.Icon;

			SHFILEINFO info = GetIconInfo(strPath, infoFlags);

			if (info.hIcon == IntPtr.Zero)
			{
				return null;
			}
			else
			{
				var bmp = System.Drawing.Bitmap.FromHicon(info.hIcon);
				DestroyIcon(info.hIcon);

				return bmp;
			}
		}

		#region Utility Functions
		/// <summary>
		/// Crops x pixels from the left and y from the top by painting the shifted texture onto a
		/// smaller bitmap. x and y must be less than the image width and height, or the new Bitmap
		/// gets a non-positive size.
		/// </summary>
		public static System.Drawing.Image ShiftImage(System.Drawing.Image img, int x, int y)
		{
			if(img == null)
			{
				return null;
			}
			Bitmap bitmap = new Bitmap(img.Width - x, img.Height - y);
			using(TextureBrush br = new TextureBrush(img, new RectangleF (x, y, bitmap.Width, bitmap.Height)))
			{
				using(Graphics g = Graphics.FromImage(bitmap))
				{
					g.FillRectangle(br, 0, 0, bitmap.Width, bitmap.Height);
				}
			}
			return bitmap;
		}
		#endregion

		public ImageService()
		{
		}

	}
}
