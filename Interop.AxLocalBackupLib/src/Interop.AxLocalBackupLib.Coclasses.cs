namespace AxLocalBackupLib
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The coclass interface and the event marker of the v1 type library (see LocalBackupLib for v2).
	/// </summary>
	[ComImport]
	[Guid("0108D3FE-FD1D-4E03-9170-58610B2DE944")]
	[CoClass(typeof(AxLocalBackupClass))]
	public interface AxLocalBackup : _DAxLocalBackup, _DAxLocalBackupEvents_Event
	{
	}

	[ComVisible(false)]
	public interface _DAxLocalBackupEvents_Event
	{
	}
}
