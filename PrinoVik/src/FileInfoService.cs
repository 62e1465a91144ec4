/*
 * Turns byte counts into readable size strings and looks up shell file-type names. Type names are
 * cached per file name and per extension in two static tables, so the shell is queried only on the
 * first request for each key.
 */
using System.Globalization;
using System.Text;
using System.Collections;
using LanriVo;

namespace PrinoVik
{
	/// <summary>
	/// Summary description for FileInfoService.
	/// </summary>
	public sealed class FileInfoService
	{
		private FileInfoService()
		{
		}

		public static string TypeOfFile_ByFileName(string filename)
		{
			// A cache miss queries the shell once and stores the result; later calls for the same
			// name read the table.
			if (! tbl_filename_Type.ContainsKey(filename) )
			{
				string typeName=ImageService.GetIconInfo(filename,ImageService.SHGFI.SHGFI_TYPENAME).szTypeName;

				tbl_filename_Type.Add(filename,typeName);
				return typeName;
			}
			object ooo=tbl_filename_Type[filename];
			return (string)ooo;
		}

		public static string TypeOfFile_ByFileExt(string ext)
		{
			if (! tbl_ext_Type.ContainsKey(ext) )
			{
				// The dot turns the bare extension into a file name, and SHGFI_USEFILEATTRIBUTES
				// lets the shell resolve it without the file existing.
				string typeName=ImageService.GetIconInfo("."+ext,ImageService.SHGFI.
					SHGFI_USEFILEATTRIBUTES|ImageService.SHGFI.SHGFI_TYPENAME).szTypeName;

				tbl_ext_Type.Add(ext,typeName);
				return typeName;
			}

			return (string)tbl_ext_Type[ext];
		}

		public static string SizeOfFile(long size)
		{
			return SizeOfFile(size,FileInfoService.DescSize.None);
		}

		public static string SizeOfFile(long size,FileInfoService.DescSize desc)
		{
			StringBuilder strBld=new StringBuilder();
			double bytes=size/1024.0;				//Kbytes
			double tot=size/1048576.0;				//Mbytes
			double gig=size/1073741824.0;			//Gbytes
			double ter=size/(1024.0*1024*1024*1024);//Tbytes
  
			// Picks the largest unit whose value stays below 1024, e.g. 1536 gives bytes=1.5 and
			// is shown in kilobytes.
			if ( size < 1024 )
				strBld.Append(FormatNum(size)+" "+SR.size_bytes);
			else if ( bytes < 1024 )
				strBld.Append(FormatNum(bytes)+" "+SR.size_Kb);
			else if ( tot < 1024 )
				strBld.Append(FormatNum(tot)+" "+SR.size_Mb);
			else if ( gig < 1024 )
				strBld.Append(FormatNum(gig)+" "+SR.size_Gb);
			else
				strBld.Append(FormatNum(ter)+" "+SR.size_Tb);

			// Appends the same size in a fixed unit in brackets, e.g. 1536 with Bytes gives "1.5
			// …(1 536 …)"; None adds nothing.
			switch(desc)
			{
				case DescSize.Bytes:
					strBld.AppendFormat(" ({0} {1})",FormatNum(size),SR.size_bytes);
					break;
				case DescSize.Kbytes:
					strBld.AppendFormat(" ({0} {1})",FormatNum(bytes),SR.size_Kb);
					break;
				case DescSize.Mbyte:
					strBld.AppendFormat(" ({0} {1})",FormatNum(tot),SR.size_Mb);
					break;
				case DescSize.GBytes:
					strBld.AppendFormat(" ({0} {1})",FormatNum(gig),SR.size_Gb);
					break;
			}
			return strBld.ToString();
		}

		private static string FormatNum(long num)
		{
			NumberFormatInfo fmt=new NumberFormatInfo();
			fmt.NumberGroupSeparator=" ";
			fmt.NumberDecimalDigits=0;
	
			return num.ToString("N",fmt);
		}

		private static string FormatNum(double num)
		{
			NumberFormatInfo fmt=new NumberFormatInfo();
			fmt.NumberGroupSeparator=" ";
			fmt.NumberDecimalDigits=2;
			string str=num.ToString("N",fmt);
			// Trims trailing zeros of the two decimals: "1.50" becomes "1.5", and "2.00" becomes
			// "2.0" and then "2", dropping the dot too.
			if (str[str.Length-1]=='0')
				str=str.Substring(0,str.Length-1);
			else
				return str;

			if (str[str.Length-1]=='0')
				return str.Substring(0,str.Length-2);
			else
				return str;
		}
		private static Hashtable tbl_filename_Type=new Hashtable();
		private static Hashtable tbl_ext_Type=new Hashtable();
		public enum DescSize
			{None,
			Bytes,
			Kbytes,
			Mbyte,
			GBytes,
			/// <summary>
			/// Long and AllWithBrackets are aliases of Bytes and behave identically.
			/// </summary>
			Long = Bytes,
			AllWithBrackets = Bytes};
	}
}
