/*
 * Declares the managed view of a COM ActiveX backup control, so .NET code can create it, call its
 * methods and receive its events. Calls on AxLocalBackupClass go out through IDispatch by DispId
 * to the registered control. Events come back through the _DAxLocalBackupEvents source interface,
 * which _DAxLocalBackupEvents_SinkHelper implements by forwarding each call to a delegate field. A
 * delegate field must be set before the control raises that event, or the call is dropped without
 * error.
 */
namespace AxLocalBackupLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this GUID makes `new AxLocalBackupClass()` create the COM object registered
    /// under that CLSID, and the runtime forwards the extern members to it. ComSourceInterfaces
    /// takes a list of event interface names, each ended by a null character, with an extra null
    /// closing the list. ClassInterfaceType.None stops a generated class interface from being
    /// exposed.
    /// </summary>
    [ComImport]
    [GuidAttribute("5FAE29A9-2E83-46F0-BB68-E7AB330EDA1B")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfacesAttribute("AxLocalBackupLib._DAxLocalBackupEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AxLocalBackupClass : _DAxLocalBackup, AxLocalBackup, _DAxLocalBackupEvents_Event
    {
        /// <summary>
        /// DispId -501 is the standard OLE stock BackColor property, so the value is an OLE_COLOR
        /// carried as a uint.
        /// </summary>
        [DispId(-501)]
        public virtual extern uint BackColor { get; set; }

        /// <summary>
        /// Read-only, so assigning BackupRunner from managed code fails at compile time.
        /// </summary>
        [DispId(4)]
        public virtual extern string BackupRunner { get; }

        /// <summary>
        /// The DispIds must match the control's dispatch table and _DAxLocalBackup (DispId 4 is
        /// BackupRunner), so keep the numbers as they are rather than renumbering them in sequence.
        /// </summary>
        [DispId(1)] // ShowBackupUI
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void ShowBackupUI();
        /// <summary>
        /// DispId 2 must match the entry with the same number in _DAxLocalBackup below.
        /// </summary>
        [DispId(2)] // ShowRestoreUI
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void ShowRestoreUI();
        /// <summary>
        /// DispId 3 sits between the UI methods 1 and 2 and BackupRunner at 4, so the numbers
        /// cannot be shifted.
        /// </summary>
        [DispId(3)] // ShowScheduleSettingUI
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern void ShowScheduleSettingUI();
        /// <summary>
        /// Both strings are passed as pointers to null-terminated UTF-16 text. bForceIncremental is
        /// an int used as a COM BOOL, so any nonzero value counts as true. The int result is
        /// returned to the caller as is.
        /// </summary>
        [DispId(5)] // StartSchedulingTaskUI
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public virtual extern int StartSchedulingTaskUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsTaskName, [In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsStorageFileName, [In] int bForceIncremental);
    }
    
    /// <summary>
    /// Values split by sign: 0 to 2 are outcomes of a finished task and -3 to -1 are the other
    /// states, so a test of value &gt;= 0 separates the two groups.
    /// </summary>
    public enum TaskResult
    {
        
        TaskCompleteSucceeded = 0,
        
        TaskCompleteWithWarnings = 1,
        
        TaskCompleteWithErrors = 2,
        
        InvalidControlState = -3,
        
        TaskNotStarted = -2,
        
        TaskNotComplete = -1,
    }
    
    /// <summary>
    /// Because the interface is IDispatch-only, each call is made through Invoke with its DispId.
    /// Member order here does not matter, but every DispId must equal the one in the control's
    /// dispatch table and in AxLocalBackupClass.
    /// </summary>
    [ComImport]
    [GuidAttribute("0108D3FE-FD1D-4E03-9170-58610B2DE944")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)] // Dispatchable
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)] // IDispatch
    public interface _DAxLocalBackup
    {
        [DispId(-501)]
        uint BackColor { get; set; }

        [DispId(4)]
        string BackupRunner { get; }

        [DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ShowBackupUI();
        
        [DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ShowRestoreUI();
        
        [DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ShowScheduleSettingUI();
        
        [DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int StartSchedulingTaskUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsTaskName, [In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsStorageFileName, [In] int bForceIncremental);
    }
    
    /// <summary>
    /// This is the control's outgoing interface: the control calls these methods on a sink by
    /// DispIds 1 to 6. The DispIds, not the method names, decide which method receives each call.
    /// </summary>
    [ComImport]
    [GuidAttribute("83DC64AC-7FE8-4969-90D9-8A2F9F99CCBA")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)] // Dispatchable
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)] // IDispatch
    public interface _DAxLocalBackupEvents
    {
        
        [DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void DoShowSchedule([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
        
        [DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void OnCancel();
        
        /// <summary>
        /// bClose travels as a bool through IDispatch. pwcsDescription arrives as a BSTR and is
        /// marshaled into a managed string.
        /// </summary>
        [DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void BackupFinished(int hResult, [MarshalAs(UnmanagedType.BStr)] string pwcsDescription, bool bClose);
        
        [DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void BackupStarted([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
        
        [DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RestoreFinished(int hResult, [MarshalAs(UnmanagedType.BStr)] string pwcsDescription, bool bClose);
        
        [DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RestoreStarted([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
    }
    
    /// <summary>
    /// These types are not visible to COM and are used only from managed code. Each has the same
    /// parameters as its event method, so the sink helper can pass the arguments through unchanged.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _DAxLocalBackupEvents_BackupFinishedEventHandler(int hResult, [MarshalAs(UnmanagedType.BStr)] string pwcsDescription, bool bClose);
    
    [ComVisibleAttribute(false)]
    public delegate void _DAxLocalBackupEvents_BackupStartedEventHandler([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
    
    [ComVisibleAttribute(false)]
    public delegate void _DAxLocalBackupEvents_DoShowScheduleEventHandler([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
    
    [ComVisibleAttribute(false)]
    public delegate void _DAxLocalBackupEvents_OnCancelEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void _DAxLocalBackupEvents_RestoreFinishedEventHandler(int hResult, [MarshalAs(UnmanagedType.BStr)] string pwcsDescription, bool bClose);
    
    [ComVisibleAttribute(false)]
    public delegate void _DAxLocalBackupEvents_RestoreStartedEventHandler([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
    
    /// <summary>
    /// The control calls these methods through _DAxLocalBackupEvents. Each method checks its own
    /// delegate field and invokes it, so unset events are silently ignored. The fields are public,
    /// so any code holding the helper can set or clear a handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DAxLocalBackupEvents_SinkHelper : _DAxLocalBackupEvents
    {
        
        /// <summary>
        /// The constructor sets this to 0.
        /// </summary>
        public int m_dwCookie;
            
        public _DAxLocalBackupEvents_RestoreStartedEventHandler m_RestoreStartedDelegate;
        
        public _DAxLocalBackupEvents_RestoreFinishedEventHandler m_RestoreFinishedDelegate;
        
        public _DAxLocalBackupEvents_BackupStartedEventHandler m_BackupStartedDelegate;
        
        public _DAxLocalBackupEvents_BackupFinishedEventHandler m_BackupFinishedDelegate;
        
        public _DAxLocalBackupEvents_OnCancelEventHandler m_OnCancelDelegate;
        
        public _DAxLocalBackupEvents_DoShowScheduleEventHandler m_DoShowScheduleDelegate;
        
        /// <summary>
        /// Parameter a carries pwcsFileName. A null delegate means nothing is called and no error
        /// is reported back to the control.
        /// </summary>
        public void RestoreStarted(string a)
        {
            if ((m_RestoreStartedDelegate != null))
            {
                m_RestoreStartedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The arguments are forwarded in the same order: a is hResult, b is the description, and c
        /// is the close flag.
        /// </summary>
        public void RestoreFinished(int a, string b, bool c)
        {
            if ((m_RestoreFinishedDelegate != null))
            {
                m_RestoreFinishedDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        /// Same pattern as RestoreStarted: a carries the file name and goes to
        /// m_BackupStartedDelegate only when it is set.
        /// </summary>
        public void BackupStarted(string a)
        {
            if ((m_BackupStartedDelegate != null))
            {
                m_BackupStartedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// a, b and c are the hResult, description and close flag of the finished backup, passed on
        /// unchanged.
        /// </summary>
        public void BackupFinished(int a, string b, bool c)
        {
            if ((m_BackupFinishedDelegate != null))
            {
                m_BackupFinishedDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        /// OnCancel has no arguments; the call only reaches a handler when m_OnCancelDelegate is
        /// set.
        /// </summary>
        public void OnCancel()
        {
            if ((m_OnCancelDelegate != null))
            {
                m_OnCancelDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The file name a is forwarded to m_DoShowScheduleDelegate when it is set; otherwise the
        /// call ends with nothing done.
        /// </summary>
        public void DoShowSchedule(string a)
        {
            if ((m_DoShowScheduleDelegate != null))
            {
                m_DoShowScheduleDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. Every new
        /// sink starts with no handlers and a zero cookie.
        /// </summary>
        internal _DAxLocalBackupEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_RestoreStartedDelegate = null;
            m_RestoreFinishedDelegate = null;
            m_BackupStartedDelegate = null;
            m_BackupFinishedDelegate = null;
            m_OnCancelDelegate = null;
            m_DoShowScheduleDelegate = null;
        }
    }
}
