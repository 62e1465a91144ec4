namespace AXUTILITIESLib
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The coclass interfaces and event markers of the type library (the providers add and remove
	/// handlers through add_/remove_ methods).
	/// </summary>
	[CoClass(typeof(LanriVoClass))]
	public interface LanriVo : ILanriVo3, _ILanriVoEvents_Event
	{
	}

	[ComVisible(false)]
	public interface _ILanriVoEvents_Event
	{
	}

	public interface _ISOSTaskSchedulerEvents
	{
	}

	[ComVisible(false)]
	public interface _ISOSTaskSchedulerEvents_Event
	{
	}

	[CoClass(typeof(VALSAFENTaskSchedulerClass))]
	public interface VALSAFENTaskScheduler : ISOSTaskScheduler, _ISOSTaskSchedulerEvents_Event
	{
	}
}
