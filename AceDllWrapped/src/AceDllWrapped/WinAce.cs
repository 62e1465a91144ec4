/*
 * Managed mirrors of the structs and callback signatures that AceV2.Dll works with, including the
 * structs it passes back to callbacks during an operation. Every struct is sequential with Pack =
 * 1, so field order and field sizes alone set the byte offsets native code sees. The four
 * delegates are stored in sACEGlobalDataStruc and marshalled as function pointers. Each one
 * receives a pointer to a callback struct, and all of those structs begin with the same
 * StructureType, Code and Operation fields.
 */
using System;
using System.Runtime.InteropServices;

namespace AceDllWrapped
{
    #region Delegates
    /// <summary>
    /// Each delegate takes a pointer to a callback struct and returns an Int32, the type of the
    /// ACE_CALLBACK_RETURN constants in Callback.cs.
    /// </summary>
    public delegate Int32 dACEErrorCallback(IntPtr Error);
	public delegate Int32 dACEInfoCallback(IntPtr Info);
	public delegate Int32 dACERequestCallback(IntPtr Request);
	public delegate Int32 dACEStateCallback(IntPtr State);
	#endregion

	#region Callback Structures
	/// <summary>
	/// The three UInt32 header fields take 12 bytes, so GlobalData starts at offset 12 here and in
	/// every callback struct below.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackGlobalStruc
	{	
		public UInt32 StructureType;
		public UInt32 Code;	
		public UInt32 Operation;	
		public IntPtr GlobalData;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackArchiveStruc
	{
		public UInt32 StructureType;
		public UInt32 Code;
		public UInt32 Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;	
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackArchivedFileStruc
	{
		public UInt32 StructureType;
		public UInt32 Code;
		public UInt32 Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		public IntPtr FileData;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackRealFileStruc
	{
		public UInt32 StructureType;
		public UInt32 Code;	
		public UInt32 Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		[MarshalAs(UnmanagedType.LPStr)] 
		public string FileName;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackSpaceStruc
	{
		public UInt32 StructureType;
		public UInt32 Code;
		public UInt32 Operation;
		public UInt32 GlobalData;
		public UInt32 ArchiveData;
		[MarshalAs(UnmanagedType.LPStr)] 
		public string Directory;
		public UInt64 ArchiveSize;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackSFXFileStruc
	{
		public UInt32 StructureType;
		public UInt32 Code;
		public UInt32 Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		[MarshalAs(UnmanagedType.LPStr)] 
		public string SFXFileName;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackCopyStruc
	{
		public UInt32 StructureType;
		public UInt32 Code;
		public UInt32 Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		public IntPtr CopyData;
	}

	/// <summary>
	/// ProgressData is the fourth pointer after the header, at offset 12 plus three pointer widths:
	/// offset 24 in a 32-bit process and 36 in a 64-bit one.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackProgressStruc
	{
		public UInt32 StructureType;
		public UInt32 Code;
		public UInt32 Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		public IntPtr FileData;
		public IntPtr ProgressData;
	}
	
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackCRCCheckStruc
	{
		public UInt32 StructureType;
		public UInt32 Code;
		public UInt32 Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		public IntPtr FileData;
		/// <summary>
		/// By default, Boolean fields in these structs marshal as 4-byte Win32 BOOL values. CRCOk
		/// therefore takes four bytes, and any non-zero value reads as true.
		/// </summary>
		public Boolean CRCOk;
	}
	#endregion

	#region ACE Structs
	/// <summary>
	/// Buf is a raw pointer with its length in BufSize. State is compared with the ACE_COMMENT
	/// constants in Strucs.cs, such as ACE_COMMENT_SMALLBUF.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECommentStruc
	{
		public IntPtr Buf;
		public uint BufSize;
		public uint State;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEV20CompressionStruc
	{
		/// <summary>
		/// Five 4-byte Booleans put Reserved at offset 20, which makes the struct 84 bytes long.
		/// </summary>
		public Boolean DoUse;
		public Boolean DoUseDelta;
		public Boolean DoUseExe;
		public Boolean DoUsePic;
		public Boolean DoUseSound;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[] Reserved;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEArchiveDataStruc
	{
		[MarshalAs(UnmanagedType.LPStr)] 
		public string ArchiveName;
		public UInt32 VolumeNumber;
		public UInt32 Flags;
		public UInt32 HostCreated;
		public UInt32 TimeCreated;
		public UInt32 VersionCreated;
		public UInt32 VersionExtract;
		private string AV;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public Byte[] Reserved;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECompressParamsStruc
	{
		/// <summary>
		/// Level takes one of the ACE_LEVEL constants from Strucs.cs, 0 to 5.
		/// </summary>
		public UInt32 Level;
		public UInt32 Dictionary;
		public sACEV20CompressionStruc V20Compression;
		public Boolean TestAfter;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[] Reserved;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECopyInfoStruc
	{
		[MarshalAs(UnmanagedType.LPStr)] 
		public string SourceFileName;
		[MarshalAs(UnmanagedType.LPStr)]
		public string DestinationFileName;
		public UInt64 CopiedBytes;
		public UInt64 FileSize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[] Reserved;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEFileDataStruc
	{
		[MarshalAs(UnmanagedType.LPStr)] 
		public string SourceFileName;
		[MarshalAs(UnmanagedType.LPStr)]
		public string DestinationFileName;
		public UInt32 Flags;
		public UInt32 CRC32;
		public UInt32 Method;
		public UInt32 Dictionary;
		public UInt64 CompressedSize;
		public UInt64 Size;
		public UInt32 Time;
		public UInt32 Attributes;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[] Reserved;
	}
	
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEFilesStruc
	{
		[MarshalAs(UnmanagedType.LPStr)] 
		public string SourceDir;
		[MarshalAs(UnmanagedType.LPStr)] 
		public string FileList;
		[MarshalAs(UnmanagedType.LPStr)] 
		public string ExcludeList;
		/// <summary>
		/// FullMatch and RecurseSubDirs take four bytes each after the three string pointers. The
		/// Reserved array here is 60 bytes, not 64.
		/// </summary>
		public Boolean FullMatch;
		public Boolean RecurseSubDirs;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
		public byte[] Reserved;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEGlobalDataStruc
	{
		public UInt32 Obj;
		public UInt32 MaxArchiveTestBytes;
		public UInt32 MaxFileBufSize;
		public sACECommentStruc Comment;
		[MarshalAs(UnmanagedType.LPStr)] 
		public string DecryptPassword;
		public Boolean UseVBStructures;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
		public byte[] Reserved1;
		
		public Int32 EncryptPassword;
		
		[MarshalAs(UnmanagedType.LPStr)] 
		public string TempDir;
		
		public Int32 KeyPath;
		public Int32 UserAV;
		public Int32 IsGeneralKey;
		public Int32 OwnerWindow;
		public Int32 CompressionLevel;
			
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
		public byte[] Reserved2;
		
		/// <summary>
		/// The marshaller turns these delegates into function pointers but does not keep the
		/// delegate objects alive. The caller must hold references to them for as long as the
		/// library can call back; if a delegate is collected, native code is left with a dangling
		/// pointer.
		/// </summary>
		public dACEInfoCallback InfoCallbackProc;
		public dACEErrorCallback ErrorCallbackProc;
		public dACERequestCallback RequestCallbackProc;
		public dACEStateCallback StateCallbackProc;
		
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[] Reserved3;
	}
	
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEProgressDataStruc
	{
		/// <summary>
		/// Addr sits at offset 0 and Size follows the pointer. TotalProcessedSize therefore lands
		/// at offset 8 in a 32-bit process and 12 in a 64-bit one, and the six UInt64 counters
		/// follow in 8-byte steps.
		/// </summary>
		public IntPtr	Addr;
		public UInt32   Size;
		public UInt64   TotalProcessedSize;
		public UInt64   TotalCompressedSize;
		public UInt64   TotalSize;
		public UInt64   FileProcessedSize;
		public UInt64   FileCompressedSize;
		public UInt64   FileSize;
	}
	#endregion
}
