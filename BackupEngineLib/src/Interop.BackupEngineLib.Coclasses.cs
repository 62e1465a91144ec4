/*
 * Declares the type library's coclass interfaces, where the CoClass attribute names the class each
 * one stands for. It also declares a progress event marker hidden from COM and the STATSTG
 * structure used when enumerating storage elements.
 */
namespace BackupEngineLib
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The coclass interfaces, the event marker and STATSTG of the type library.
	/// </summary>
	[CoClass(typeof(BackupStreamClass))]
	public interface BackupStream : IStream
	{
	}

	[CoClass(typeof(EnumSTATSTGClass))]
	public interface EnumSTATSTG : IEnumSTATSTG
	{
	}

	[CoClass(typeof(EnumExcludeMasksClass))]
	public interface EnumExcludeMasks : IEnumExcludeMasks
	{
	}

	[CoClass(typeof(LocalStorageCreatorClass))]
	public interface LocalStorageCreator : IStorageCreator
	{
	}

	[CoClass(typeof(ComLoggingFileClass))]
	public interface ComLoggingFile : IComLoggingFile
	{
	}

	[CoClass(typeof(LocalBackupStorageClass))]
	public interface LocalBackupStorage : IStorage2
	{
	}

	[CoClass(typeof(BackupStorageClass))]
	public interface BackupStorage : IStorage2
	{
	}

	[ComVisible(false)]
	public interface IProgressNotify_Event
	{
	}

	/// <summary>
	/// Fields are laid out in declaration order with 8-byte packing, so the structure matches the
	/// native STATSTG field by field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct tagSTATSTG
	{
		/// <summary>
		/// The element name crosses as a pointer to a UTF-16 string.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pwcsName;
		public uint type;
		public _ULARGE_INTEGER cbSize;
		public _FILETIME mtime;
		public _FILETIME ctime;
		public _FILETIME atime;
		public uint grfMode;
		public uint grfLocksSupported;
		public System.Guid clsid;
		public uint grfStateBits;
		public uint reserved;
	}
}
