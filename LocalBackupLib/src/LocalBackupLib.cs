/*
 * Declares managed COM interop bindings for an ActiveX backup and restore wizard control, so .NET
 * code can create it, call it and receive its events. AxLocalBackupClass is the creatable coclass.
 * Its calls reach the COM object through the IDispatch-based interface _DAxLocalBackup, and its
 * notifications arrive through the source interface _DAxLocalBackupEvents, whose twelve methods
 * have one matching handler delegate each. EnumLangsClass and WizardButtonClass are further
 * coclasses with small dispinterfaces. The enums name the integer page, button, control and result
 * codes that cross the boundary, and no method declared here has a managed body.
 */
namespace LocalBackupLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes "new AxLocalBackupClass()" create the COM object registered
    /// under that class ID. The ComSourceInterfaces string is a null-delimited list, ended by a
    /// double null, that names the event interface. FCanCreate with FControl mark the type as
    /// creatable and as an ActiveX control. ClassInterfaceType.None means no class interface is
    /// generated, so callers reach the object through the interfaces it lists.
    /// </summary>
    [ComImport]
    [Guid("5FAE29A9-2E83-46F0-BB68-E7AB330EDA1B")]
    [ComSourceInterfaces("LocalBackupLib._DAxLocalBackupEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AxLocalBackupClass : _DAxLocalBackup, AxLocalBackup, _DAxLocalBackupEvents_Event
    {
        /// <summary>
        /// The three negative DispIds are the standard OLE stock property IDs for back color, fore
        /// color and font, and the two colors travel as 32-bit unsigned values. Each member of this
        /// class carries the same DispId as its counterpart in _DAxLocalBackup. Dispatch calls are
        /// resolved by DispId, not by name, so changing a number on either side sends the call to a
        /// different member of the control.
        /// </summary>
        [DispId(-501)]
        public virtual extern uint BackColor { get; set; }

        [DispId(-513)]
        public virtual extern uint ForeColor { get; set; }

        [DispId(-512)]
        public virtual extern stdole.StdFont Font { get; set; }

        [DispId(4)]
        public virtual extern string BackupRunner { get; }

        [DispId(8)]
        public virtual extern _WizardPageEnum CurrentWizardPage { get; }

        [DispId(9)]
        public virtual extern object CurrentWizardButtons { get; }

        /// <summary>
        /// Each extern method marked InternalCall has no managed body, and the runtime forwards the
        /// call to the COM object. PreserveSig keeps the declared signature as written instead of
        /// rewriting it around an HRESULT return.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ShowBackupUI();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void ShowRestoreUI();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void ShowAfterScheduleSettingUI(int bRunNow);

        /// <summary>
        /// The task and storage file names go in as wide-character strings, and the force flag is a
        /// plain 32-bit int rather than a bool. The method returns void, so its only result comes
        /// back through plRetVal, which holds a value once the call has returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void StartSchedulingTaskUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsTaskName, [In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsStorageFileName, [In] int bForceIncremental, out int plRetVal);

        /// <summary>
        /// The result is marshaled as an IDispatch pointer typed object, so the caller casts it to
        /// the interface it needs. The ushort IDs returned by _DEnumLangs.Next have the same type
        /// that SetLangId and GetLangString accept, so one can be passed straight to the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object EnumAvailableLangs();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void SetLangId([In] ushort newLang);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Cancel();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void SaveScheduledFileset();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void ShowRestoreFileUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsBackupFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void CreateBackupFromTemplate([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsTemplateFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void ShowMiscBackupSettings();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void ShowAddModifyFileExclusionFilters();

        /// <summary>
        /// A BStr return value is converted by the marshaler into a managed string, and
        /// GetFolderList and GetFilelist work the same way. How the content of each string is laid
        /// out is decided by the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetBackupName();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern int GetIsIncremental();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFolderList();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFilelist();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void ShowManagedBackupUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsDefaultFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern int IsFileBusy([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsFileName);
    }

    /// <summary>
    /// Coclass for the language enumerator. Reset, Next and GetLangString reach the COM object by
    /// DispIds 1, 2 and 3, the same numbers _DEnumLangs uses.
    /// </summary>
    [ComImport]
    [Guid("64A09649-CA19-4212-957C-C3E3A8FE0EAA")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EnumLangsClass : _DEnumLangs, EnumLangs
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Reset();

        /// <summary>
        /// Next takes no arguments and returns one 16-bit ID per call, so any position it advances
        /// is held by the COM object rather than by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern ushort Next();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLangString([In] ushort LangId);
    }

    /// <summary>
    /// Coclass with a single method, Click, which is dispatched with DispId 6 to match
    /// _DWizardButton.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("576E4051-4CB9-412A-B4FA-210BDDBFE124")]
    public class WizardButtonClass : _DWizardButton, WizardButton
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Click();
    }

    /// <summary>
    /// The dispinterface the control exposes for calls. InterfaceIsIDispatch means each call goes
    /// through IDispatch::Invoke keyed by DispId, so the order of members here does not matter, but
    /// every DispId must match what the control publishes.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("0108D3FE-FD1D-4E03-9170-58610B2DE944")]
    public interface _DAxLocalBackup
    {
        [DispId(-501)]
        uint BackColor { get; set; }

        [DispId(-513)]
        uint ForeColor { get; set; }

        [DispId(-512)]
        stdole.StdFont Font { get; set; }

        [DispId(4)]
        string BackupRunner { get; }

        [DispId(8)]
        _WizardPageEnum CurrentWizardPage { get; }

        [DispId(9)]
        object CurrentWizardButtons { get; }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ShowBackupUI();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void ShowRestoreUI();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ShowAfterScheduleSettingUI(int bRunNow);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void StartSchedulingTaskUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsTaskName, [In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsStorageFileName, [In] int bForceIncremental, out int plRetVal);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object EnumAvailableLangs();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void SetLangId([In] ushort newLang);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void Cancel();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        void SaveScheduledFileset();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        void ShowRestoreFileUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsBackupFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        void CreateBackupFromTemplate([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsTemplateFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        void ShowMiscBackupSettings();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        void ShowAddModifyFileExclusionFilters();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBackupName();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        int GetIsIncremental();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFolderList();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFilelist();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        void ShowManagedBackupUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsDefaultFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        int IsFileBusy([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsFileName);
    }

    /// <summary>
    /// The control raises events by calling these methods on a sink object supplied by the client,
    /// and the delegates below have matching signatures. Here too the DispId, not the method name,
    /// decides which method an event reaches.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("83DC64AC-7FE8-4969-90D9-8A2F9F99CCBA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DAxLocalBackupEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void DoShowSchedule([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnCancel();

        /// <summary>
        /// BackupFinished and RestoreFinished share one shape: an int result code, a description
        /// string and a bool. Because of that, a single handler method can be converted to both
        /// delegate types.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void BackupFinished(int hResult, [MarshalAs(UnmanagedType.BStr)] string pwcsDescription, bool bClose);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void BackupStarted([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void RestoreFinished(int hResult, [MarshalAs(UnmanagedType.BStr)] string pwcsDescription, bool bClose);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void RestoreStarted([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void WizardPageChanged(_WizardPageEnum oldPage, _WizardPageEnum newPage);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void WizardButtonStateChanged(uint uPos);

        /// <summary>
        /// lpResult is passed by reference, so whatever the handler stores in it goes back to the
        /// control when the handler returns. If the handler leaves it unchanged, the control gets
        /// back the value it passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        void ConfirmDialog([MarshalAs(UnmanagedType.BStr)] string pwcsFileName, int lType, ref int lpResult);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        void WizardPageControlChanged(_WizardControlEnum Ctrl);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void DoShowManageSchedule();

        /// <summary>
        /// The same by-reference rule applies here: the handler may replace puiTimeout, a 32-bit
        /// unsigned value, and the control sees the new value after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        void OnQueryWaitTime(ref uint puiTimeout);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of COM type export. Each delegate matches
    /// the event method of the same name, including its MarshalAs attributes, so string arguments
    /// arrive as BSTRs converted into managed strings.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_BackupFinishedEventHandler(int hResult, [MarshalAs(UnmanagedType.BStr)] string pwcsDescription, bool bClose);

    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_BackupStartedEventHandler([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);

    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_ConfirmDialogEventHandler([MarshalAs(UnmanagedType.BStr)] string pwcsFileName, int lType, ref int lpResult);

    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_DoShowManageScheduleEventHandler();

    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_DoShowScheduleEventHandler([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);

    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_OnCancelEventHandler();

    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_OnQueryWaitTimeEventHandler(ref uint puiTimeout);

    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_RestoreFinishedEventHandler(int hResult, [MarshalAs(UnmanagedType.BStr)] string pwcsDescription, bool bClose);

    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_RestoreStartedEventHandler([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);

    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_WizardButtonStateChangedEventHandler(uint uPos);

    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_WizardPageChangedEventHandler(_WizardPageEnum oldPage, _WizardPageEnum newPage);

    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_WizardPageControlChangedEventHandler(_WizardControlEnum Ctrl);

    /// <summary>
    /// Dispinterface for the language enumerator, with the three DispIds that EnumLangsClass also
    /// declares.
    /// </summary>
    [ComImport]
    [Guid("0FAF80B3-0ADF-4840-BE52-8AE3B24E5592")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DEnumLangs
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Reset();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        ushort Next();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLangString([In] ushort LangId);
    }

    /// <summary>
    /// Dispinterface with a single dispatched method, Click, at DispId 6.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("A6ED053F-BBD9-4AAF-90D6-08F89ADA8BB6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DWizardButton
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Click();
    }

    /// <summary>
    /// Values 0 to 2 name outcomes of a finished task, and -1 to -3 name states with no finished
    /// result, so a sign test separates the two groups. For example, TaskNotComplete is -1, which
    /// is below 0, while TaskCompleteWithWarnings is 1, which is at least 0.
    /// </summary>
    public enum _TaskResultEnum : int
    {
        TaskCompleteSucceeded = 0,
        TaskCompleteWithWarnings = 1,
        TaskCompleteWithErrors = 2,
        InvalidControlState = -3,
        TaskNotStarted = -2,
        TaskNotComplete = -1,
    }

    /// <summary>
    /// ButtonUnspecified is 0, so it is also default(_WizardButtonEnum), the value an uninitialized
    /// field of this type holds.
    /// </summary>
    public enum _WizardButtonEnum : int
    {
        ButtonUnspecified = 0,
        ButtonBack = 1,
        ButtonNext = 2,
        ButtonCancel = 3,
        ButtonClose = 4,
        ButtonFinish = 5,
    }

    /// <summary>
    /// Values 0 to 6 each have a descriptive name. The later names are aliases for values 0 to 5
    /// only, so ControlListSelectBackupFileset has no alias.
    /// </summary>
    public enum _WizardControlEnum : int
    {
        ControlNone = 0,
        ControlRadioFullBackup = 1,
        ControlRadioIncBackup = 2,
        ControlRadioManageSchedules = 3,
        ControlRadioCreateIncFromNew = 4,
        ControlRadioCreateIncFromExisting = 5,
        ControlListSelectBackupFileset = 6,
        /// <summary>
        /// Each alias equals an earlier member, so which of the two names ToString or Enum.GetName
        /// returns for such a value is not specified. A switch also cannot list both names of one
        /// value as separate cases, because they count as duplicate labels.
        /// </summary>
        Nothing = ControlNone,
        Snapshot = ControlRadioFullBackup,
        Log = ControlRadioIncBackup,
        DELSched = ControlRadioManageSchedules,
        IncrementalBackup = ControlRadioCreateIncFromNew,
        ExistingBackup = ControlRadioCreateIncFromExisting,
    }

    /// <summary>
    /// Value 0 means no page, 1 to 9 carry Backup names and 10 to 15 carry Restore names. A test
    /// such as page &gt;= RestoreLocationPage therefore tells the two groups apart:
    /// RestoreFilesetPage is 12, which is at least 10, while BackupProgressPage is 9, which is
    /// below 10.
    /// </summary>
    public enum _WizardPageEnum : int
    {
        NothingPage = 0,
        BackupTypePage = 1,
        BackupManageSchedules = 2,
        BackupLocationPage = 3,
        BackupFilesetPage = 4,
        BackupExcludesPage = 5,
        BackupSettingsPage = 6,
        BackupPreviousPage = 7,
        BackupSchedulingPage = 8,
        BackupProgressPage = 9,
        RestoreLocationPage = 10,
        RestoreModePage = 11,
        RestoreFilesetPage = 12,
        RestoreSettingsPage = 13,
        RestoreDestinationPage = 14,
        RestoreProgressPage = 15,
        /// <summary>
        /// The wp-prefixed names alias values 0 to 15 one for one, with the same duplicate-name
        /// effects as in _WizardControlEnum. Casting an int outside 0 to 15 still yields a value of
        /// this type, so Enum.IsDefined is needed to reject one.
        /// </summary>
        wpNothing = NothingPage,
        wpBackupStart = BackupTypePage,
        wpBackupManageSchedules = BackupManageSchedules,
        wpBackupStorageLocation = BackupLocationPage,
        wpBackupFileSet = BackupFilesetPage,
        wpBackupPatternExclusion = BackupExcludesPage,
        wpBackupFirstSnapshotSettings = BackupSettingsPage,
        wpBackupPreviousPage = BackupPreviousPage,
        wpBackupScheduler = BackupSchedulingPage,
        wpBackupProgress = BackupProgressPage,
        wpRestoreStorageLocation = RestoreLocationPage,
        wpRestoreMode = RestoreModePage,
        wpRestoreFileSet = RestoreFilesetPage,
        wpRestoreSettings = RestoreSettingsPage,
        wpRestoreTargetFileSystem = RestoreDestinationPage,
        wpRestoreProgress = RestoreProgressPage,
    }
}
