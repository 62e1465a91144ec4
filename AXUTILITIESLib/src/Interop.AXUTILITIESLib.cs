/*
 * Bridges a COM event source to .NET delegates and declares a dual COM interface with its members.
 * _ILanriVoEvents_EventProvider keeps the connection-point container it was built with. On the
 * first handler add, it looks up the event connection point. It then creates one
 * _ILanriVoEvents_SinkHelper per handler and advises it, and the sink forwards each
 * OnGetIPCMessage callback to its stored delegate. Removing a handler unadvises its sink, and
 * removing the last one releases the connection point so that a later add repeats the lookup. Adds
 * and removes lock on the provider instance, so they run one at a time.
 */
namespace AXUTILITIESLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ILanriVoEvents_SinkHelper : _ILanriVoEvents {
        /// <summary>
        /// Set by the provider only after Advise has returned; a callback arriving before that
        /// finds null and is dropped by the check below.
        /// </summary>
        public _ILanriVoEvents_OnGetIPCMessageEventHandler m_OnGetIPCMessageDelegate;
        /// <summary>
        /// Registration cookie returned by Advise, which Unadvise needs to detach exactly this
        /// sink.
        /// </summary>
        public int m_dwCookie;

        public void OnGetIPCMessage(string message) {
            // With no delegate attached, an incoming message is silently ignored rather than
            // raising an exception back into the COM caller.
            if (m_OnGetIPCMessageDelegate != null) {
                m_OnGetIPCMessageDelegate(message);
                return;
            }
        }

        internal _ILanriVoEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OnGetIPCMessageDelegate = null;
        }
    }

    internal sealed partial class _ILanriVoEvents_EventProvider : _ILanriVoEvents_Event, IDisposable {
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs lazily on the first add. If the container does not expose the requested interface,
        /// the failure surfaces as an exception and m_ConnectionPoint stays null, so the next add
        /// retries.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint connectionPoint = null;
            System.Guid eventsGuid;

            byte[] guidBytes = new byte[16];

            guidBytes[0] = 239;

            guidBytes[1] = 159;

            guidBytes[2] = 137;

            guidBytes[3] = 49;

            guidBytes[4] = 19;

            guidBytes[5] = 40;

            guidBytes[6] = 129;

            guidBytes[7] = 68;

            guidBytes[8] = 129;

            guidBytes[9] = 117;

            guidBytes[10] = 00;

            guidBytes[11] = 63;

            guidBytes[12] = 165;

            guidBytes[13] = 115;

            guidBytes[14] = 43;

            guidBytes[15] = 46;

            eventsGuid = new System.Guid(guidBytes);

            // Asks the container for the connection point identified by the GUID built above.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);

            m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(connectionPoint));

            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnGetIPCMessage(_ILanriVoEvents_OnGetIPCMessageEventHandler handler) {
            // Locks on this instance so that Init, Advise and the list update cannot interleave
            // with a concurrent remove.
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _ILanriVoEvents_SinkHelper sinkHelper = new _ILanriVoEvents_SinkHelper();

                int cookie = 0;

                // Advise holds a reference to the sink and starts callbacks; the cookie is the
                // only handle for undoing this.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);

                sinkHelper.m_dwCookie = cookie;

                sinkHelper.m_OnGetIPCMessageDelegate = handler;

                m_aEventSinkHelpers.Add(sinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only the first sink whose delegate equals the handler is removed, so a handler added
        /// twice must be removed twice. If nothing matches, the call has no effect.
        /// </summary>
        public void remove_OnGetIPCMessage(_ILanriVoEvents_OnGetIPCMessageEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // After the last sink has been removed, the list is null, so count becomes 0 and
                // the loop is skipped.
                int count = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);

                int index = 0;

                if ((0 < count)) {
                    do {
                        _ILanriVoEvents_SinkHelper sinkHelper =
                            ((_ILanriVoEvents_SinkHelper)(m_aEventSinkHelpers[index]));

                        // Delegate Equals compares both the target object and the method, so an
                        // equivalent new delegate instance still matches.
                        if (((sinkHelper.m_OnGetIPCMessageDelegate != null)
                                    && sinkHelper.m_OnGetIPCMessageDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(index);

                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // count is the size before removal. With two sinks (count 2), removing
                            // one breaks out and keeps the connection point. With one sink (count
                            // 1), execution falls through to release it.
                            if ((1 < count)) {
                                break;
                            }
                            // Drops the runtime's reference to the COM connection point; nulling
                            // the field makes the next add call Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);

                            m_ConnectionPoint = null;

                            m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    } while ((index < count));
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws if the object does not implement the container interface. No lookup
        /// happens here; that is deferred to the first add.
        /// </summary>
        public _ILanriVoEvents_EventProvider(object connectionPointContainer) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(connectionPointContainer));
        }

        public void Dispose() {
            // Looks up a non-public instance method named Finalize by reflection and invokes it,
            // then suppresses finalization so the cleanup does not run a second time.
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Carries only a registration cookie and forwards no event methods.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ISOSTaskSchedulerEvents_SinkHelper : _ISOSTaskSchedulerEvents {
        public int m_dwCookie;

        internal _ISOSTaskSchedulerEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Declared dual, so members are reachable both by DispId through IDispatch and by vtable slot.
    /// Vtable slots follow declaration order after the inherited ILanriVo members, so reordering
    /// members changes early-bound calls.
    /// </summary>
    [ComImport()]
    [Guid("6BED47DB-B5FD-4472-BEEB-B0CF4D35EA65")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ILanriVo2 : ILanriVo {

        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetIconId([In()] int iIcon);

        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetNotificationWnd([In()] int hwnd);

        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ShowBalloon(
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrTitle,
            [In()] [MarshalAs(UnmanagedType.BStr)] string bstrText,
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object nTimeout,
            [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object nIcon);

        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetIcon([In()] int hIcon, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vTip);

        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AddIconToAnimation([In()] int hIcon);

        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void StartAnimation([In()] int nFrequency);

        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void StopAnimation();

        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void IPCListen([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vName);

        [DispId(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void IPCSendMessage([In()] [MarshalAs(UnmanagedType.BStr)] string bstrName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrMessage);

        [DispId(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void MakeToolWindow([In()] int hwnd);

        [DispId(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RunProcess([In()] [MarshalAs(UnmanagedType.BStr)] string strPath, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vUser, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vPassword);

        [DispId(12)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool CheckUser([In()] [MarshalAs(UnmanagedType.BStr)] string sUser, [In()] [MarshalAs(UnmanagedType.BStr)] string sPassword);

        [DispId(15)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReloadOverlayIcons();

        [DispId(16)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserCookieValue(
            [In()] [MarshalAs(UnmanagedType.BStr)] string domain,
            [In()] [MarshalAs(UnmanagedType.BStr)] string cookieName);

        /// <summary>
        /// Returns a VARIANT converted to object; callers must inspect its runtime type before
        /// using it.
        /// </summary>
        [DispId(17)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetUserCookieExpirationTime(
            [In()] [MarshalAs(UnmanagedType.BStr)] string domain,
            [In()] [MarshalAs(UnmanagedType.BStr)] string cookieName);

        [DispId(20)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAccountPassword([In()] [MarshalAs(UnmanagedType.BStr)] string strUserName);

        [DispId(22)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetAccountPassword([In()] [MarshalAs(UnmanagedType.BStr)] string strUserName, [In()] [MarshalAs(UnmanagedType.BStr)] string strPassword);

        [DispId(23)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EncryptString([In()] [MarshalAs(UnmanagedType.BStr)] string strData, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vPassword);

        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DecryptString([In()] [MarshalAs(UnmanagedType.BStr)] string strData, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vPassword);

        /// <summary>
        /// Declared last although its DispId is 21. IDispatch calls use the DispId, while vtable
        /// calls use this last position.
        /// </summary>
        [DispId(21)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetNotificationWnd2([In()] int hwnd, [In()] int idCallbackMsg);
    }
}
