namespace VSBackupVista
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The event interface of the type library: OnVistaProgress, as the event provider and the
	/// coclass raise it.
	/// </summary>
	[ComVisible(false)]
	public interface _IVSBackupEvents_Event
	{
		event _IVSBackupEvents_OnVistaProgressEventHandler OnVistaProgress;
	}
}
