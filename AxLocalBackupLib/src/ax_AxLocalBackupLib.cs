/*
 * Hosts a COM ActiveX backup control inside Windows Forms and exposes it as a .NET control.
 * AxAxLocalBackup derives from AxHost, which creates the control from its class id; once
 * AttachInterfaces runs, the typed COM interface is kept in ocx. Each property and method forwards
 * to ocx and throws InvalidActiveXStateException while ocx is null. Events run the other way:
 * CreateSink connects an AxAxLocalBackupEventMulticaster to the control's event connection point,
 * and each COM callback there wraps its arguments in an args object and calls the matching
 * internal Raise method, which invokes the subscribed delegates. For the two callbacks with ref
 * parameters, whatever a handler writes into the args object is copied back to the COM caller.
 */
namespace AxLocalBackupLib {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using stdole;
    
    
    /// <summary>
    /// The DefaultEvent attribute makes DoShowSchedule the event a designer wires up on
    /// double-click. The ClsidAttribute and the constructor's string name the same class id, which
    /// AxHost uses to create the underlying control.
    /// </summary>
    [DesignTimeVisible(true)]
    [DefaultEvent("DoShowSchedule")]
    [AxHost.ClsidAttribute("{5fae29a9-2e83-46f0-bb68-e7ab330eda1b}")]
    public class AxAxLocalBackup : AxHost {
        /// <summary>
        /// Typed COM interface to the hosted control. It stays null until AttachInterfaces
        /// succeeds, and a failed cast there is swallowed and leaves it null. Every wrapper member
        /// therefore checks it first and throws InvalidActiveXStateException instead of calling
        /// through null.
        /// </summary>
        private LocalBackupLib._DAxLocalBackup ocx;
        /// <summary>
        /// Receives the COM event callbacks and forwards them to this instance. The field keeps a
        /// reference to it for as long as the connection in cookie is open.
        /// </summary>
        private AxAxLocalBackupEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the event connection made in CreateSink, which DetachSink uses to disconnect.
        /// It stays null if CreateSink failed before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegate fields, one per COM event. Each is null while nothing is subscribed,
        /// which is why every Raise method checks for null before invoking.
        /// </summary>
        private _DAxLocalBackupEvents_OnQueryWaitTimeEventHandler OnQueryWaitTimeEvent;
        private EventHandler DoShowManageScheduleEvent;
        private _DAxLocalBackupEvents_WizardPageControlChangedEventHandler WizardPageControlChangedEvent;
        private _DAxLocalBackupEvents_ConfirmDialogEventHandler ConfirmDialogEvent;
        private _DAxLocalBackupEvents_WizardButtonStateChangedEventHandler WizardButtonStateChangedEvent;
        private _DAxLocalBackupEvents_WizardPageChangedEventHandler WizardPageChangedEvent;
        private _DAxLocalBackupEvents_RestoreStartedEventHandler RestoreStartedEvent;
        private _DAxLocalBackupEvents_RestoreFinishedEventHandler RestoreFinishedEvent;
        private _DAxLocalBackupEvents_BackupStartedEventHandler BackupStartedEvent;
        private _DAxLocalBackupEvents_BackupFinishedEventHandler BackupFinishedEvent;
        private EventHandler OnCancelEvent;
        private _DAxLocalBackupEvents_DoShowScheduleEventHandler DoShowScheduleEvent;
        
        /// <summary>
        /// Passes the class id string to AxHost, which creates the COM control from it. The string
        /// must match the ClsidAttribute above.
        /// </summary>
        public AxAxLocalBackup() : 
                base("5fae29a9-2e83-46f0-bb68-e7ab330eda1b") {
        }
        
        /// <summary>
        /// DispId -501 is the standard OLE stock back-color property, so the value is exchanged
        /// with the control as an OLE color in a UInt32.
        /// </summary>
        [BrowsableAttribute(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-501)]
        [ComAliasNameAttribute("System.UInt32")]
        public override Color BackColor {
            get {
                // The control's own value is read only when it is attached and PropsValid reports
                // its properties usable. Otherwise the value stored in the base class is returned,
                // for example before the control has been created.
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    return GetColorFromOleColor(this.ocx.BackColor);
                }
                return base.BackColor;
            }
            set {
                // The base value is stored first, so the color is remembered even while ocx is
                // null. When the control is attached, the color is also pushed to it, converted
                // with GetOleColorFromColor.
                base.BackColor = value;
                if ((this.ocx != null)) {
                    this.ocx.BackColor = GetOleColorFromColor(value);
                }
            }
        }
        
        /// <summary>
        /// DispId -513 is the standard OLE stock foreground-color property; it is handled the same
        /// way as BackColor.
        /// </summary>
        [DispId(-513)]
        [ComAliasNameAttribute("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(true)]
        public override Color ForeColor {
            get {
                // Falls back to the base value under the same conditions as BackColor: the control
                // must be attached and PropsValid must be true.
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    return GetColorFromOleColor(this.ocx.ForeColor);
                }
                return base.ForeColor;
            }
            set {
                // Records the color in the base class even when no control is attached; ocx
                // receives the converted OLE color only when it is present.
                base.ForeColor = value;
                if ((this.ocx != null)) {
                    this.ocx.ForeColor = GetOleColorFromColor(value);
                }
            }
        }
        
        /// <summary>
        /// DispId -512 is the standard OLE stock font property. The control holds the font as a
        /// stdole font object, not a System.Drawing.Font.
        /// </summary>
        [BrowsableAttribute(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-512)]
        [ComAliasNameAttribute("stdole.StdFont")]
        public override Font Font {
            get {
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    // Converts the control's COM font into a System.Drawing.Font. The result is
                    // cast because the helper returns the font through a general type.
                    return ((Font)(GetFontFromIFont(this.ocx.Font)));
                }
                return base.Font;
            }
            set {
                base.Font = value;
                if ((this.ocx != null)) {
                    // The value is converted to a COM font and cast to StdFont, the type the
                    // control's Font property takes.
                    this.ocx.Font = ((StdFont)(GetIFontFromFont(value)));
                }
            }
        }
        
        /// <summary>
        /// Read-only: there is no setter, and the getter throws when the control is not attached.
        /// </summary>
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string BackupRunner {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BackupRunner", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackupRunner;
            }
        }
        
        /// <summary>
        /// Returns the wizard page the control reports, as its own enum. The WizardPageChanged
        /// event carries the same enum for the page before and after a change.
        /// </summary>
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual LocalBackupLib._WizardPageEnum CurrentWizardPage {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CurrentWizardPage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentWizardPage;
            }
        }
        
        /// <summary>
        /// Returned as a plain object. Its contents are whatever the control supplies; this wrapper
        /// does not interpret them.
        /// </summary>
        [DispId(9)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object CurrentWizardButtons {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CurrentWizardButtons", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentWizardButtons;
            }
        }
        
        /// <summary>
        /// Each event accessor is marked Synchronized, so add and remove lock this instance and two
        /// threads cannot lose a handler by overwriting the delegate at the same time. Combine
        /// builds a new invocation list. Removing a handler that is not in the list leaves the list
        /// unchanged, and removing the last handler sets the field back to null.
        /// </summary>
        public event _DAxLocalBackupEvents_OnQueryWaitTimeEventHandler OnQueryWaitTime {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.OnQueryWaitTimeEvent = ((_DAxLocalBackupEvents_OnQueryWaitTimeEventHandler)(System.Delegate.Combine(this.OnQueryWaitTimeEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.OnQueryWaitTimeEvent = ((_DAxLocalBackupEvents_OnQueryWaitTimeEventHandler)(System.Delegate.Remove(this.OnQueryWaitTimeEvent, value)));
            }
        }
        
        /// <summary>
        /// Uses plain EventHandler because the matching COM callback has no arguments; the
        /// multicaster passes a new EventArgs.
        /// </summary>
        public event EventHandler DoShowManageSchedule {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.DoShowManageScheduleEvent = ((EventHandler)(System.Delegate.Combine(this.DoShowManageScheduleEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.DoShowManageScheduleEvent = ((EventHandler)(System.Delegate.Remove(this.DoShowManageScheduleEvent, value)));
            }
        }
        
        public event _DAxLocalBackupEvents_WizardPageControlChangedEventHandler WizardPageControlChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.WizardPageControlChangedEvent = ((_DAxLocalBackupEvents_WizardPageControlChangedEventHandler)(System.Delegate.Combine(this.WizardPageControlChangedEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.WizardPageControlChangedEvent = ((_DAxLocalBackupEvents_WizardPageControlChangedEventHandler)(System.Delegate.Remove(this.WizardPageControlChangedEvent, value)));
            }
        }
        
        /// <summary>
        /// Handlers of this event can set lpResult on the args object, and the multicaster returns
        /// that value to the control.
        /// </summary>
        public event _DAxLocalBackupEvents_ConfirmDialogEventHandler ConfirmDialog {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.ConfirmDialogEvent = ((_DAxLocalBackupEvents_ConfirmDialogEventHandler)(System.Delegate.Combine(this.ConfirmDialogEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.ConfirmDialogEvent = ((_DAxLocalBackupEvents_ConfirmDialogEventHandler)(System.Delegate.Remove(this.ConfirmDialogEvent, value)));
            }
        }
        
        public event _DAxLocalBackupEvents_WizardButtonStateChangedEventHandler WizardButtonStateChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.WizardButtonStateChangedEvent = ((_DAxLocalBackupEvents_WizardButtonStateChangedEventHandler)(System.Delegate.Combine(this.WizardButtonStateChangedEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.WizardButtonStateChangedEvent = ((_DAxLocalBackupEvents_WizardButtonStateChangedEventHandler)(System.Delegate.Remove(this.WizardButtonStateChangedEvent, value)));
            }
        }
        
        public event _DAxLocalBackupEvents_WizardPageChangedEventHandler WizardPageChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.WizardPageChangedEvent = ((_DAxLocalBackupEvents_WizardPageChangedEventHandler)(System.Delegate.Combine(this.WizardPageChangedEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.WizardPageChangedEvent = ((_DAxLocalBackupEvents_WizardPageChangedEventHandler)(System.Delegate.Remove(this.WizardPageChangedEvent, value)));
            }
        }
        
        public event _DAxLocalBackupEvents_RestoreStartedEventHandler RestoreStarted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.RestoreStartedEvent = ((_DAxLocalBackupEvents_RestoreStartedEventHandler)(System.Delegate.Combine(this.RestoreStartedEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.RestoreStartedEvent = ((_DAxLocalBackupEvents_RestoreStartedEventHandler)(System.Delegate.Remove(this.RestoreStartedEvent, value)));
            }
        }
        
        public event _DAxLocalBackupEvents_RestoreFinishedEventHandler RestoreFinished {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.RestoreFinishedEvent = ((_DAxLocalBackupEvents_RestoreFinishedEventHandler)(System.Delegate.Combine(this.RestoreFinishedEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.RestoreFinishedEvent = ((_DAxLocalBackupEvents_RestoreFinishedEventHandler)(System.Delegate.Remove(this.RestoreFinishedEvent, value)));
            }
        }
        
        public event _DAxLocalBackupEvents_BackupStartedEventHandler BackupStarted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.BackupStartedEvent = ((_DAxLocalBackupEvents_BackupStartedEventHandler)(System.Delegate.Combine(this.BackupStartedEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.BackupStartedEvent = ((_DAxLocalBackupEvents_BackupStartedEventHandler)(System.Delegate.Remove(this.BackupStartedEvent, value)));
            }
        }
        
        public event _DAxLocalBackupEvents_BackupFinishedEventHandler BackupFinished {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.BackupFinishedEvent = ((_DAxLocalBackupEvents_BackupFinishedEventHandler)(System.Delegate.Combine(this.BackupFinishedEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.BackupFinishedEvent = ((_DAxLocalBackupEvents_BackupFinishedEventHandler)(System.Delegate.Remove(this.BackupFinishedEvent, value)));
            }
        }
        
        public event EventHandler OnCancel {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.OnCancelEvent = ((EventHandler)(System.Delegate.Combine(this.OnCancelEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.OnCancelEvent = ((EventHandler)(System.Delegate.Remove(this.OnCancelEvent, value)));
            }
        }
        
        public event _DAxLocalBackupEvents_DoShowScheduleEventHandler DoShowSchedule {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.DoShowScheduleEvent = ((_DAxLocalBackupEvents_DoShowScheduleEventHandler)(System.Delegate.Combine(this.DoShowScheduleEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.DoShowScheduleEvent = ((_DAxLocalBackupEvents_DoShowScheduleEventHandler)(System.Delegate.Remove(this.DoShowScheduleEvent, value)));
            }
        }
        
        /// <summary>
        /// Like every method below, this checks that the control is attached, then makes a direct
        /// call through ocx. The int result is returned unchanged. The wrapper does no validation
        /// of its own, so a null file name is passed through as is.
        /// </summary>
        public virtual int IsFileBusy(string pwcsFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsFileBusy", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsFileBusy(pwcsFileName);
        }
        
        /// <summary>
        /// The default file name is passed through to the control unchanged; what the control shows
        /// is up to the control.
        /// </summary>
        public virtual void ShowManagedBackupUI(string pwcsDefaultFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowManagedBackupUI", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowManagedBackupUI(pwcsDefaultFileName);
        }
        
        /// <summary>
        /// Returns the string exactly as the control produces it, without splitting it or checking
        /// its format.
        /// </summary>
        public virtual string GetFilelist() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetFilelist", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetFilelist();
        }

        public virtual string GetFolderList() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetFolderList", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetFolderList();
        }

        /// <summary>
        /// Returns the control's int result; the wrapper does not turn it into a bool.
        /// </summary>
        public virtual int GetIsIncremental() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIsIncremental", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetIsIncremental();
        }
        
        public virtual string GetBackupName() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetBackupName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetBackupName();
        }
        
        public virtual void ShowAddModifyFileExclusionFilters() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowAddModifyFileExclusionFilters", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowAddModifyFileExclusionFilters();
        }
        
        public virtual void ShowMiscBackupSettings() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowMiscBackupSettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowMiscBackupSettings();
        }
        
        /// <summary>
        /// Forwards the template file name to the control; no check is made here that the file
        /// exists.
        /// </summary>
        public virtual void CreateBackupFromTemplate(string pwcsTemplateFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreateBackupFromTemplate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CreateBackupFromTemplate(pwcsTemplateFileName);
        }
        
        public virtual void ShowRestoreFileUI(string pwcsBackupFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowRestoreFileUI", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowRestoreFileUI(pwcsBackupFileName);
        }
        
        public virtual void SaveScheduledFileset() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SaveScheduledFileset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveScheduledFileset();
        }
        
        /// <summary>
        /// Invoking Cancel on the control is separate from the OnCancel event, which arrives only
        /// if the control raises it through the multicaster.
        /// </summary>
        public virtual void Cancel() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Cancel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Cancel();
        }
        
        /// <summary>
        /// The language id is passed as an unsigned 16-bit value. The values the control accepts
        /// can be found through EnumAvailableLangs.
        /// </summary>
        public virtual void SetLangId(ushort newLang) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetLangId", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLangId(newLang);
        }
        
        /// <summary>
        /// Returns the control's result as a plain object, without converting it to a .NET
        /// collection.
        /// </summary>
        public virtual object EnumAvailableLangs() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("EnumAvailableLangs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EnumAvailableLangs();
        }
        
        /// <summary>
        /// bForceIncremental is an int flag and not a bool, matching the COM signature. plRetVal is
        /// filled by the control and passed straight back to the caller through the out parameter.
        /// </summary>
        public virtual void StartSchedulingTaskUI(string pwcsTaskName, string pwcsStorageFileName, int bForceIncremental, out int plRetVal) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StartSchedulingTaskUI", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StartSchedulingTaskUI(pwcsTaskName, pwcsStorageFileName, bForceIncremental, out plRetVal);
        }
        
        /// <summary>
        /// bRunNow is likewise an int flag and is forwarded unchanged.
        /// </summary>
        public virtual void ShowAfterScheduleSettingUI(int bRunNow) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowAfterScheduleSettingUI", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowAfterScheduleSettingUI(bRunNow);
        }
        
        public virtual void ShowRestoreUI() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowRestoreUI", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowRestoreUI();
        }
        
        public virtual void ShowBackupUI() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowBackupUI", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowBackupUI();
        }
        
        /// <summary>
        /// AxHost calls this after the control exists. The multicaster is created first and then
        /// registered on the control's connection point for the _DAxLocalBackupEvents interface.
        /// Any exception is swallowed, so if the connection fails the wrapper still works, but none
        /// of its events will fire.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxAxLocalBackupEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(LocalBackupLib._DAxLocalBackupEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Closes the connection made by CreateSink. Any exception is swallowed, including the one
        /// raised when cookie was never assigned because CreateSink failed.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// AxHost calls this to fetch the typed interface. If GetOcx returns an object that does
        /// not support _DAxLocalBackup, the cast exception is swallowed and ocx keeps its previous
        /// value.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((LocalBackupLib._DAxLocalBackup)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Called by the multicaster. It invokes the subscribers only when any exist, passing
        /// through the sender the multicaster supplies, which is this wrapper and not the COM
        /// object. With no subscribers the args object keeps the value the control sent.
        /// </summary>
        internal void RaiseOnOnQueryWaitTime(object sender, _DAxLocalBackupEvents_OnQueryWaitTimeEvent e) {
            if ((this.OnQueryWaitTimeEvent != null)) {
                this.OnQueryWaitTimeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The same pattern applies to each Raise method below: a null delegate means no
        /// subscribers, and the callback is then ignored.
        /// </summary>
        internal void RaiseOnDoShowManageSchedule(object sender, EventArgs e) {
            if ((this.DoShowManageScheduleEvent != null)) {
                this.DoShowManageScheduleEvent(sender, e);
            }
        }
        
        internal void RaiseOnWizardPageControlChanged(object sender, _DAxLocalBackupEvents_WizardPageControlChangedEvent e) {
            if ((this.WizardPageControlChangedEvent != null)) {
                this.WizardPageControlChangedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Handlers may change e.lpResult; the multicaster reads it back after this returns.
        /// </summary>
        internal void RaiseOnConfirmDialog(object sender, _DAxLocalBackupEvents_ConfirmDialogEvent e) {
            if ((this.ConfirmDialogEvent != null)) {
                this.ConfirmDialogEvent(sender, e);
            }
        }
        
        internal void RaiseOnWizardButtonStateChanged(object sender, _DAxLocalBackupEvents_WizardButtonStateChangedEvent e) {
            if ((this.WizardButtonStateChangedEvent != null)) {
                this.WizardButtonStateChangedEvent(sender, e);
            }
        }
        
        internal void RaiseOnWizardPageChanged(object sender, _DAxLocalBackupEvents_WizardPageChangedEvent e) {
            if ((this.WizardPageChangedEvent != null)) {
                this.WizardPageChangedEvent(sender, e);
            }
        }
        
        internal void RaiseOnRestoreStarted(object sender, _DAxLocalBackupEvents_RestoreStartedEvent e) {
            if ((this.RestoreStartedEvent != null)) {
                this.RestoreStartedEvent(sender, e);
            }
        }
        
        internal void RaiseOnRestoreFinished(object sender, _DAxLocalBackupEvents_RestoreFinishedEvent e) {
            if ((this.RestoreFinishedEvent != null)) {
                this.RestoreFinishedEvent(sender, e);
            }
        }
        
        internal void RaiseOnBackupStarted(object sender, _DAxLocalBackupEvents_BackupStartedEvent e) {
            if ((this.BackupStartedEvent != null)) {
                this.BackupStartedEvent(sender, e);
            }
        }
        
        internal void RaiseOnBackupFinished(object sender, _DAxLocalBackupEvents_BackupFinishedEvent e) {
            if ((this.BackupFinishedEvent != null)) {
                this.BackupFinishedEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnCancel(object sender, EventArgs e) {
            if ((this.OnCancelEvent != null)) {
                this.OnCancelEvent(sender, e);
            }
        }
        
        internal void RaiseOnDoShowSchedule(object sender, _DAxLocalBackupEvents_DoShowScheduleEvent e) {
            if ((this.DoShowScheduleEvent != null)) {
                this.DoShowScheduleEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Carries a timeout value from the control to the OnQueryWaitTime handlers. The field is
    /// public and writable so a handler can replace it, and the multicaster returns the new value
    /// to the control.
    /// </summary>
    public class _DAxLocalBackupEvents_OnQueryWaitTimeEvent {
        public uint puiTimeout;
        
        public _DAxLocalBackupEvents_OnQueryWaitTimeEvent(uint puiTimeout) {
            this.puiTimeout = puiTimeout;
        }
    }
    
    /// <summary>
    /// Carries the wizard control value the control reports when a control on a wizard page
    /// changes.
    /// </summary>
    public class _DAxLocalBackupEvents_WizardPageControlChangedEvent {
        public LocalBackupLib._WizardControlEnum ctrl;
        
        public _DAxLocalBackupEvents_WizardPageControlChangedEvent(LocalBackupLib._WizardControlEnum ctrl) {
            this.ctrl = ctrl;
        }
    }
    
    /// <summary>
    /// pwcsFileName and lType are inputs from the control. lpResult starts as the value the control
    /// passed in and is the one field whose changes are sent back.
    /// </summary>
    public class _DAxLocalBackupEvents_ConfirmDialogEvent {
        public string pwcsFileName;
        public int lType;
        public int lpResult;
        
        public _DAxLocalBackupEvents_ConfirmDialogEvent(string pwcsFileName, int lType, int lpResult) {
            this.pwcsFileName = pwcsFileName;
            this.lType = lType;
            this.lpResult = lpResult;
        }
    }
    
    /// <summary>
    /// uPos is passed through as the control reported it; this wrapper gives it no meaning.
    /// </summary>
    public class _DAxLocalBackupEvents_WizardButtonStateChangedEvent {
        public uint uPos;
        
        public _DAxLocalBackupEvents_WizardButtonStateChangedEvent(uint uPos) {
            this.uPos = uPos;
        }
    }
    
    /// <summary>
    /// Holds the page before and after the change, so a handler need not keep its own record of the
    /// last page.
    /// </summary>
    public class _DAxLocalBackupEvents_WizardPageChangedEvent {
        public LocalBackupLib._WizardPageEnum oldPage;
        public LocalBackupLib._WizardPageEnum newPage;
        
        public _DAxLocalBackupEvents_WizardPageChangedEvent(LocalBackupLib._WizardPageEnum oldPage, LocalBackupLib._WizardPageEnum newPage) {
            this.oldPage = oldPage;
            this.newPage = newPage;
        }
    }
    
    public class _DAxLocalBackupEvents_RestoreStartedEvent {
        public string pwcsFileName;
        
        public _DAxLocalBackupEvents_RestoreStartedEvent(string pwcsFileName) {
            this.pwcsFileName = pwcsFileName;
        }
    }
    
    /// <summary>
    /// hResult, pwcsDescription and bClose are copied from the COM callback. Changing them in a
    /// handler has no effect on the control, because the multicaster does not read them back.
    /// </summary>
    public class _DAxLocalBackupEvents_RestoreFinishedEvent {
        public int hResult;
        public string pwcsDescription;
        public bool bClose;
        
        public _DAxLocalBackupEvents_RestoreFinishedEvent(int hResult, string pwcsDescription, bool bClose) {
            this.hResult = hResult;
            this.pwcsDescription = pwcsDescription;
            this.bClose = bClose;
        }
    }
    
    public class _DAxLocalBackupEvents_BackupStartedEvent {
        public string pwcsFileName;
        
        public _DAxLocalBackupEvents_BackupStartedEvent(string pwcsFileName) {
            this.pwcsFileName = pwcsFileName;
        }
    }
    
    /// <summary>
    /// Same shape as the restore-finished args, and also one-way: handler changes are not sent
    /// back.
    /// </summary>
    public class _DAxLocalBackupEvents_BackupFinishedEvent {
        public int hResult;
        public string pwcsDescription;
        public bool bClose;
        
        public _DAxLocalBackupEvents_BackupFinishedEvent(int hResult, string pwcsDescription, bool bClose) {
            this.hResult = hResult;
            this.pwcsDescription = pwcsDescription;
            this.bClose = bClose;
        }
    }
    
    public class _DAxLocalBackupEvents_DoShowScheduleEvent {
        public string pwcsFileName;
        
        public _DAxLocalBackupEvents_DoShowScheduleEvent(string pwcsFileName) {
            this.pwcsFileName = pwcsFileName;
        }
    }
    
    /// <summary>
    /// Implements the COM event interface that the control calls through the connection point. Each
    /// method wraps its arguments and hands them to the parent's internal Raise method, which keeps
    /// the delegate fields private to AxAxLocalBackup.
    /// </summary>
    public class AxAxLocalBackupEventMulticaster : LocalBackupLib._DAxLocalBackupEvents {
        private AxAxLocalBackup parent;
        
        public AxAxLocalBackupEventMulticaster(AxAxLocalBackup parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// The ref value is copied into the args object, the handlers run, and the possibly changed
        /// value is written back. For example, if the control passes 30 and a handler sets
        /// e.puiTimeout to 60, the control gets 60. With no handlers it gets its own 30 back.
        /// </summary>
        public virtual void OnQueryWaitTime(ref uint puiTimeout) {
            _DAxLocalBackupEvents_OnQueryWaitTimeEvent e = new _DAxLocalBackupEvents_OnQueryWaitTimeEvent(puiTimeout);
            this.parent.RaiseOnOnQueryWaitTime(this.parent, e);
            puiTimeout = e.puiTimeout;
        }
        
        /// <summary>
        /// Creates a new EventArgs for each call because the COM event has no data.
        /// </summary>
        public virtual void DoShowManageSchedule() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnDoShowManageSchedule(this.parent, e);
        }
        
        public virtual void WizardPageControlChanged(LocalBackupLib._WizardControlEnum ctrl) {
            _DAxLocalBackupEvents_WizardPageControlChangedEvent e = new _DAxLocalBackupEvents_WizardPageControlChangedEvent(ctrl);
            this.parent.RaiseOnWizardPageControlChanged(this.parent, e);
        }
        
        /// <summary>
        /// Works like OnQueryWaitTime: lpResult goes in through the args object, and the value a
        /// handler leaves there is returned to the control. When several handlers are subscribed,
        /// each sees the value left by the one before, and the last write wins.
        /// </summary>
        public virtual void ConfirmDialog(string pwcsFileName, int lType, ref int lpResult) {
            _DAxLocalBackupEvents_ConfirmDialogEvent e = new _DAxLocalBackupEvents_ConfirmDialogEvent(pwcsFileName, lType, lpResult);
            this.parent.RaiseOnConfirmDialog(this.parent, e);
            lpResult = e.lpResult;
        }
        
        public virtual void WizardButtonStateChanged(uint uPos) {
            _DAxLocalBackupEvents_WizardButtonStateChangedEvent e = new _DAxLocalBackupEvents_WizardButtonStateChangedEvent(uPos);
            this.parent.RaiseOnWizardButtonStateChanged(this.parent, e);
        }
        
        /// <summary>
        /// Both page values are forwarded together in one args object.
        /// </summary>
        public virtual void WizardPageChanged(LocalBackupLib._WizardPageEnum oldPage, LocalBackupLib._WizardPageEnum newPage) {
            _DAxLocalBackupEvents_WizardPageChangedEvent e = new _DAxLocalBackupEvents_WizardPageChangedEvent(oldPage, newPage);
            this.parent.RaiseOnWizardPageChanged(this.parent, e);
        }
        
        public virtual void RestoreStarted(string pwcsFileName) {
            _DAxLocalBackupEvents_RestoreStartedEvent e = new _DAxLocalBackupEvents_RestoreStartedEvent(pwcsFileName);
            this.parent.RaiseOnRestoreStarted(this.parent, e);
        }
        
        /// <summary>
        /// The result arguments are passed by value, so the control sees no changes made by
        /// handlers.
        /// </summary>
        public virtual void RestoreFinished(int hResult, string pwcsDescription, bool bClose) {
            _DAxLocalBackupEvents_RestoreFinishedEvent e = new _DAxLocalBackupEvents_RestoreFinishedEvent(hResult, pwcsDescription, bClose);
            this.parent.RaiseOnRestoreFinished(this.parent, e);
        }
        
        public virtual void BackupStarted(string pwcsFileName) {
            _DAxLocalBackupEvents_BackupStartedEvent e = new _DAxLocalBackupEvents_BackupStartedEvent(pwcsFileName);
            this.parent.RaiseOnBackupStarted(this.parent, e);
        }
        
        public virtual void BackupFinished(int hResult, string pwcsDescription, bool bClose) {
            _DAxLocalBackupEvents_BackupFinishedEvent e = new _DAxLocalBackupEvents_BackupFinishedEvent(hResult, pwcsDescription, bClose);
            this.parent.RaiseOnBackupFinished(this.parent, e);
        }
        
        /// <summary>
        /// No arguments arrive with this callback, so handlers receive a new, empty EventArgs.
        /// </summary>
        public virtual void OnCancel() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnCancel(this.parent, e);
        }

        public virtual void DoShowSchedule(string pwcsFileName) {
            _DAxLocalBackupEvents_DoShowScheduleEvent e = new _DAxLocalBackupEvents_DoShowScheduleEvent(pwcsFileName);
            this.parent.RaiseOnDoShowSchedule(this.parent, e);
        }
    }
    /// <summary>
    /// Every event delegate takes the wrapper as sender and one args class from this namespace; the
    /// delegate type must match the backing field and the Raise method for its event.
    /// </summary>
    public delegate void _DAxLocalBackupEvents_BackupFinishedEventHandler(object sender, _DAxLocalBackupEvents_BackupFinishedEvent e);
    
    public delegate void _DAxLocalBackupEvents_BackupStartedEventHandler(object sender, _DAxLocalBackupEvents_BackupStartedEvent e);
    
    public delegate void _DAxLocalBackupEvents_ConfirmDialogEventHandler(object sender, _DAxLocalBackupEvents_ConfirmDialogEvent e);

    public delegate void _DAxLocalBackupEvents_DoShowScheduleEventHandler(object sender, _DAxLocalBackupEvents_DoShowScheduleEvent e);
    
    public delegate void _DAxLocalBackupEvents_OnQueryWaitTimeEventHandler(object sender, _DAxLocalBackupEvents_OnQueryWaitTimeEvent e);
    
    public delegate void _DAxLocalBackupEvents_RestoreFinishedEventHandler(object sender, _DAxLocalBackupEvents_RestoreFinishedEvent e);
    
    public delegate void _DAxLocalBackupEvents_RestoreStartedEventHandler(object sender, _DAxLocalBackupEvents_RestoreStartedEvent e);
    
    public delegate void _DAxLocalBackupEvents_WizardButtonStateChangedEventHandler(object sender, _DAxLocalBackupEvents_WizardButtonStateChangedEvent e);
    
    public delegate void _DAxLocalBackupEvents_WizardPageChangedEventHandler(object sender, _DAxLocalBackupEvents_WizardPageChangedEvent e);
    
    public delegate void _DAxLocalBackupEvents_WizardPageControlChangedEventHandler(object sender, _DAxLocalBackupEvents_WizardPageControlChangedEvent e);
}
