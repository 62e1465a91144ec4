/*
 * Declares the managed bindings for a COM component: an event interface, the class whose methods
 * forward to the native object, a handler delegate and two enums. Each extern method has no
 * managed body. The runtime marshals the arguments, with strings as BSTR and optional objects as
 * VARIANT, and passes the call to the native object. Events go the other way: the native object
 * calls OnGetIPCMessage on sinks of _ILanriVoEvents. Creating LanriVoClass goes through COM
 * activation of its class GUID, so the component must be available to COM on the machine.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace AXUTILITIESLib
{
    
    /// <summary>
    /// The GUID and the dispatch-only interface type must match the component's event interface,
    /// because the native side calls sinks through IDispatch::Invoke by dispatch id rather than
    /// through a vtable.
    /// </summary>
    [ComImport]
    [Guid("31899FEF-2813-4481-8175-003FA5732B2E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ILanriVoEvents
    {
        /// <summary>
        /// DispId 1 is the id the native object passes when it raises this event, so changing it
        /// would stop the sink from ever being called.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OnGetIPCMessage([In] [MarshalAs(UnmanagedType.BStr)] string bstrMessage);
    }

    /// <summary>
    /// Marked invisible to COM because it exists only for managed subscribers; its parameter list
    /// mirrors OnGetIPCMessage so a handler can take the same BSTR-converted string.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ILanriVoEvents_OnGetIPCMessageEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string bstrMessage);

    /// <summary>
    /// The ComSourceInterfaces string is a null-separated list of event interface names ended by a
    /// double null; here it lists only _ILanriVoEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("5545373D-46CD-4FEC-9F6E-8880EBCA0DF3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AXUTILITIESLib._ILanriVoEvents\0\0")]
    [ComImport]
    public class LanriVoClass : ILanriVo3,LanriVo, _ILanriVoEvents_Event
    {
        /// <summary>
        /// Every method in this class is extern and runtime-implemented, so its DispId and
        /// signature must stay in step with the component's type library or calls will reach the
        /// wrong member or fail to marshal.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetIconId([In] int iIcon);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetNotificationWnd([In] int hwnd);
        /// <summary>
        /// nTimeout and nIcon are optional VARIANTs; when a C# caller omits them, the compiler
        /// passes Type.Missing, which reaches COM as a missing-parameter marker rather than a zero.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowBalloon([In] [MarshalAs(UnmanagedType.BStr)] string bstrTitle, [In] [MarshalAs(UnmanagedType.BStr)] string bstrText, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object nTimeout, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object nIcon);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetIcon([In] int hIcon, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vTip);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void AddIconToAnimation([In] int hIcon);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void StartAnimation([In] int nFrequency);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void StopAnimation();
        /// <summary>
        /// The optional vName follows the same omitted-argument rule as the other VARIANT
        /// parameters.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void IPCListen([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vName);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void IPCSendMessage([In] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrMessage);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void MakeToolWindow([In] int hwnd);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void RunProcess([In] [MarshalAs(UnmanagedType.BStr)] string strPath, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vUser, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vPassword);
        /// <summary>
        /// The native boolean result is converted to a managed bool by the interop layer.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool CheckUser([In] [MarshalAs(UnmanagedType.BStr)] string sUser, [In] [MarshalAs(UnmanagedType.BStr)] string sPassword);
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ReloadOverlayIcons();
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetUserCookieValue([In] [MarshalAs(UnmanagedType.BStr)] string domain, [In] [MarshalAs(UnmanagedType.BStr)] string cookieName);
        /// <summary>
        /// The result comes back as a VARIANT boxed into object, so callers must check its runtime
        /// type before casting.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetUserCookieExpirationTime([In] [MarshalAs(UnmanagedType.BStr)] string domain, [In] [MarshalAs(UnmanagedType.BStr)] string cookieName);
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAccountPassword([In] [MarshalAs(UnmanagedType.BStr)] string strUserName);
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetAccountPassword([In] [MarshalAs(UnmanagedType.BStr)] string strUserName, [In] [MarshalAs(UnmanagedType.BStr)] string strPassword);
        /// <summary>
        /// The password argument is optional and passed as a VARIANT, so it may be omitted
        /// entirely; the data travels as a BSTR both ways.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EncryptString([In] [MarshalAs(UnmanagedType.BStr)] string strData, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vPassword);
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string DecryptString([In] [MarshalAs(UnmanagedType.BStr)] string strData, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vPassword);
        /// <summary>
        /// DispIds are not in declaration order here (21 follows 24), and only the id matters to
        /// dispatch, not the position in the class.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetNotificationWnd2([In] int hwnd, [In] int idCallbackMsg);
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ShowIcon();
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void HideIcon();
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void HideBalloon();
    }

    /// <summary>
    /// Values run 0 through 6 in order, so they can be stored or compared as plain integers.
    /// </summary>
    public enum TaskFrequency
    {
        freqOnce = 0, // Task runs once, 
        freqHourly = 1, // Task Runs Hourly,
        freqDaily = 2, // Task Runs Daily,
        freqWeekly = 3, // Task Runs Weekly,
        freqMonthly = 4, // Task Runs Monthly,
        freqAtSystemStart = 5, // Task Runs at System Start,
        freqAtLogon = 6, // Task Runs on Logon,
    }

    /// <summary>
    /// These values are bit flags rather than a sequence, so their numeric order says nothing about
    /// priority. For example priIdle (0x40) is larger than priNormal (0x20), so code must not rank
    /// priorities by comparing the numbers.
    /// </summary>
    public enum TaskPriority
    {
        priIdle = 0x00000040, // Tells process to run only when processor is idle and not being used.,
        priNormal = 0x00000020, // Tells process to run at default priority,
        priHigh = 0x00000080, // Tells process to run at high priority,
        priRealTime = 0x00000100, // Tells process to run as Real time processs highest priority could prevent system from responding to user input
    }

}
