/*
 * Declares a COM class for creating, opening and committing storages, plus blittable structs that
 * mirror Win32 layouts used by such interfaces. Each method is an extern InternalCall, so the
 * runtime forwards calls to the COM object created from the Guid instead of running managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace BackupEngineLib
{

	#region Generated-Interfaces

	/**
	 * BackupEngineLib.LocalStorageCreator
	 */
	[ComImport()]
	[Guid("B93EC9E5-E3F3-4556-8DAD-D15B673E0D44")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class LocalStorageCreatorClass : IStorageCreator, LocalStorageCreator
	{
		/// <summary>
		/// The name goes as a null-terminated UTF-16 pointer, and the created storage comes back
		/// through the out interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void CreateStorage(
			[In, MarshalAs(UnmanagedType.LPWStr)] string pwcsStorageName, 
			[In] uint cbSplittingSize, 
			[In, MarshalAs(UnmanagedType.Interface)] IStorage ipPrevStorage, 
			[MarshalAs(UnmanagedType.Interface)] out IStorage ppNewStorage);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void OpenStorage(
			[In, MarshalAs(UnmanagedType.LPWStr)] string pwcsStorageName, 
			[In] uint reserved1, 
			[MarshalAs(UnmanagedType.Interface)] out IStorage ppNewStorage);

		/// <summary>
		/// Only one 16-bit unit is passed by reference here, so no string is marshalled for the
		/// name, unlike the other two methods.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void CommitStorage(
			[In] ref ushort pwcsStorageName, 
			[In] uint tpvThreadPriority, 
			[In] uint cbSectionSize, 
			[In, MarshalAs(UnmanagedType.BStr)] string pwcsReserved, 
			[In] uint clvReserved, 
			bool bReserved);
	}

	#endregion
	
	#region Generated-Structs

	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct _FILETIME
	{
		/// <summary>
		/// The 64-bit time is (high &lt;&lt; 32) | low, so high 1 and low 0 give 4294967296.
		/// </summary>
		public uint dwLowDateTime;

		public uint dwHighDateTime;
	}

	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct _LARGE_INTEGER
	{
		public Int64 QuadPart;
	}

	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct _ULARGE_INTEGER
	{
		public UInt64 QuadPart;
	}

	[StructLayout(LayoutKind.Sequential, Pack=4)]
	[ComConversionLossAttribute()]
	public struct tagRemSNB
	{
		public uint ulCntStr;

		public uint ulCntChar;

		/// <summary>
		/// This pointer is not marshalled, so callers must read the strings themselves.
		/// </summary>
		[ComConversionLossAttribute()]
		public System.IntPtr rgString;
	}

	#endregion

}
