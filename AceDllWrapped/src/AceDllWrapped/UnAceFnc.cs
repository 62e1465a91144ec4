/*
 * P/Invoke layer for AceV2.Dll covering extraction, listing and testing: error codes, the
 * parameter structs these calls take, and five entry points. Each call returns an Int32 status
 * that is compared with the ACE_ERROR constants. Struct arguments pass by ref, and strings marshal
 * as ANSI pointers (LPStr). ACEInitDll takes a raw IntPtr, so the caller must place an
 * sACEInitDllStruc in unmanaged memory before the call.
 */
using System;
using System.Runtime.InteropServices;

namespace AceDllWrapped
{
	public class UnAceFnc
	{
        #region Constants
        /// <summary>
        /// A status of 0 means no error. The other codes run from 1 to 11, with PARAM at 128 and
        /// USER at 255 outside that run.
        /// </summary>
        public const int ACE_ERROR_NOERROR = 0;
		public const int ACE_ERROR_MEM = 1;
		public const int ACE_ERROR_FILES = 2;
		public const int ACE_ERROR_FOUND = 3;
		public const int ACE_ERROR_FULL = 4;
		public const int ACE_ERROR_OPEN = 5;
		public const int ACE_ERROR_READ = 6;
		public const int ACE_ERROR_WRITE = 7;
		public const int ACE_ERROR_CLINE = 8;
		public const int ACE_ERROR_CRC = 9;
		public const int ACE_ERROR_OTHER = 10;
		public const int ACE_ERROR_EXISTS = 11;
		public const int ACE_ERROR_USER = 255;
		public const int ACE_ERROR_PARAM = 128;
		#endregion

		#region Structures
		/// <summary>
		/// Pack = 1 removes padding, so field order alone fixes the offsets the DLL sees. Each
		/// 64-byte Reserved array is laid out inline and adds 64 bytes to the struct's size.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct sACEInitDllStruc  
		{
			public sACEGlobalDataStruc GlobalData;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
			private byte[] Reserved;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct sACEReadArchiveDataStruc  
		{
			/// <summary>
			/// ArchiveData comes back as a bare pointer, so the data it points at must be read out
			/// in a separate marshalling step.
			/// </summary>
			public IntPtr ArchiveData;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
			private byte[] Reserved;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct sACEListStruc
		{
			public sACEFilesStruc Files;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
			private byte[] Reserved;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct sACETestStruc
		{
			public sACEFilesStruc Files;
			[MarshalAs(UnmanagedType.LPStr)] public String DecryptPassword;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
			private byte[] Reserved;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct sACEExtractStruc
		{
			public sACEFilesStruc Files;
			[MarshalAs(UnmanagedType.LPStr)] public String DestinationDir;
			/// <summary>
			/// ExcludePath is an Int32, not a bool, so 0 and non-zero values pass through exactly
			/// as given.
			/// </summary>
			public Int32 ExcludePath;
			[MarshalAs(UnmanagedType.LPStr)] public String DecryptPassword;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
			private byte[] Reserved;
		}
		#endregion

		#region Method Definitions
		/// <summary>
		/// The library is found by file name, so AceV2.Dll must be on the DLL search path when the
		/// first of these methods is called. If it is not, a DllNotFoundException is thrown.
		/// </summary>
		[DllImport ("AceV2.Dll")]
		public static extern Int32 ACEInitDll(IntPtr DllDataPtr);

		[DllImport ("AceV2.Dll")]
		public static extern Int32 ACEReadArchiveData(
			[In, MarshalAs(UnmanagedType.LPStr)] String ArchiveName, 
			ref sACEReadArchiveDataStruc ArchiveData);

		[DllImport ("AceV2.Dll")]
		public static extern Int32 ACEList(
			[In, MarshalAs(UnmanagedType.LPStr)] String ArchiveName, 
			ref sACEListStruc List);

		[DllImport ("AceV2.Dll")]
		public static extern Int32 ACETest(
			[In, MarshalAs(UnmanagedType.LPStr)] String ArchiveName, 
			ref sACETestStruc Test);

		[DllImport ("AceV2.Dll")]
		public static extern Int32 ACEExtract(
			[In, MarshalAs(UnmanagedType.LPStr)] String ArchiveName, 
			ref sACEExtractStruc Extract);
		#endregion
	}
}
