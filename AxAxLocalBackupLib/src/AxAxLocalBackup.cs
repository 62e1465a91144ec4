/*
 * Wraps a COM ActiveX control, identified by its CLSID, as a Windows Forms control through AxHost.
 * When the base class creates the control, it calls AttachInterfaces, which casts the raw control
 * to _DAxLocalBackup and stores it in ocx. BackupRunner and the UI methods forward through ocx and
 * throw InvalidActiveXStateException while it is null. CreateSink connects an
 * AxAxLocalBackupEventMulticaster built around this wrapper to the control's _DAxLocalBackupEvents
 * connection point, and DetachSink disconnects it. The internal RaiseOn methods pass each incoming
 * event to the handler delegates stored by the event accessors.
 */
namespace AxAxLocalBackupLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The designer treats DoShowSchedule as the default event, and the attribute carries the same
    /// CLSID that the constructor passes to AxHost.
    /// </summary>
    [DefaultEvent(nameof(DoShowSchedule)), ClsidAttribute("{5fae29a9-2e83-46f0-bb68-e7ab330eda1b}"), DesignTimeVisible(true)]
    public class AxAxLocalBackup : AxHost
    {
#pragma warning disable IDE1006 // Naming Styles
        /// <summary>
        /// Typed interface to the hosted control; it stays null until AttachInterfaces succeeds,
        /// and stays null if the cast there fails.
        /// </summary>
        private global::AxLocalBackupLib._DAxLocalBackup ocx;
        private AxAxLocalBackupEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection made in CreateSink and disconnected through in DetachSink; it is null if
        /// CreateSink failed before assigning it.
        /// </summary>
        private global::System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
#pragma warning restore IDE1006 // Naming Styles
        /// <summary>
        /// Multicast delegates behind the public events below; each is null while no handler is
        /// subscribed, which the RaiseOn methods check before invoking.
        /// </summary>
        private _DAxLocalBackupEvents_RestoreStartedEventHandler restoreStartedHandler;
        private _DAxLocalBackupEvents_RestoreFinishedEventHandler restoreFinishedHandler;
        private _DAxLocalBackupEvents_BackupStartedEventHandler backupStartedHandler;
        private _DAxLocalBackupEvents_BackupFinishedEventHandler backupFinishedHandler;
        private EventHandler cancelHandler;
        private _DAxLocalBackupEvents_DoShowScheduleEventHandler doShowScheduleHandler;

        /// <summary>
        /// Passes the control's CLSID to AxHost, which uses it to create the COM control.
        /// </summary>
        public AxAxLocalBackup() : base("5fae29a9-2e83-46f0-bb68-e7ab330eda1b")
        {
        }

        [Browsable(true), ComAliasName("System.UInt32"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-501)]
        public override Color BackColor
        {
            get
            {
                // Reads the control's colour only once ocx exists and PropsValid reports its
                // properties usable; otherwise, for example before the control is created, the
                // colour held by the base class is returned.
                if (this.ocx != null && this.PropsValid())
                {
                    // The control keeps an OLE colour value, converted here to a Color.
                    return GetColorFromOleColor(this.ocx.BackColor);
                }
                return base.BackColor;
            }
            set
            {
                // Stores the value in the base class first, so the getter's fallback has it even
                // when no control is attached; it reaches the control only when ocx is set.
                base.BackColor = value;
                if (this.ocx != null)
                {
                    this.ocx.BackColor = GetOleColorFromColor(value);
                }
            }
        }

        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string BackupRunner
        {
            get
            {
                // The property is read-only and has no fallback value, so without an attached
                // control it throws instead of returning a default.
                if (this.ocx == null)
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException(nameof(BackupRunner), global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackupRunner;
            }
        }

        public event _DAxLocalBackupEvents_RestoreStartedEventHandler RestoreStarted
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a delegate while combining; every event below does the same.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.restoreStartedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.restoreStartedHandler -= value;
            }
        }

        public event _DAxLocalBackupEvents_RestoreFinishedEventHandler RestoreFinished
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.restoreFinishedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.restoreFinishedHandler -= value;
            }
        }

        public event _DAxLocalBackupEvents_BackupStartedEventHandler BackupStarted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.backupStartedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.backupStartedHandler -= value;
            }
        }

        public event _DAxLocalBackupEvents_BackupFinishedEventHandler BackupFinished
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.backupFinishedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.backupFinishedHandler -= value;
            }
        }

        public event EventHandler OnCancel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.cancelHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.cancelHandler -= value;
            }
        }

        public event _DAxLocalBackupEvents_DoShowScheduleEventHandler DoShowSchedule
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.doShowScheduleHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.doShowScheduleHandler -= value;
            }
        }

        /// <summary>
        /// Passes the three arguments unchanged to the control and returns its integer result as
        /// is; bForceIncremental is an int, not a bool.
        /// </summary>
        public virtual int StartSchedulingTaskUI(string pwcsTaskName, string pwcsStorageFileName, int bForceIncremental)
        {
            if (this.ocx == null)
            {
                throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException(nameof(StartSchedulingTaskUI), global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StartSchedulingTaskUI(pwcsTaskName, pwcsStorageFileName, bForceIncremental);
        }

        /// <summary>
        /// Like the other UI methods, this throws InvalidActiveXStateException when no control is
        /// attached.
        /// </summary>
        public virtual void ShowScheduleSettingUI()
        {
            if (this.ocx == null)
            {
                throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException(nameof(ShowScheduleSettingUI), global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowScheduleSettingUI();
        }

        public virtual void ShowRestoreUI()
        {
            if (this.ocx == null)
            {
                throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException(nameof(ShowRestoreUI), global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowRestoreUI();
        }

        public virtual void ShowBackupUI()
        {
            if (this.ocx == null)
            {
                throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException(nameof(ShowBackupUI), global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowBackupUI();
        }

        /// <summary>
        /// AxHost calls this to hook up events: the multicaster is built with this wrapper and
        /// registered as the sink for _DAxLocalBackupEvents. Any failure is swallowed, which leaves
        /// the control without event delivery and cookie possibly null.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxAxLocalBackupEventMulticaster(this);
                this.cookie = new global::System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, (object)this.eventMulticaster, typeof(global::AxLocalBackupLib._DAxLocalBackupEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never set cookie, this call throws, and the exception is caught
                // like any other failure.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying control object; if it does not implement
                // _DAxLocalBackup, the cast throws, the exception is swallowed and ocx stays null,
                // so later calls raise InvalidActiveXStateException.
                this.ocx = (global::AxLocalBackupLib._DAxLocalBackup)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Invokes the subscribed RestoreStarted handlers with the given sender and arguments; with
        /// no subscribers the event is dropped. The other RaiseOn methods follow the same pattern.
        /// </summary>
        internal void RaiseOnRestoreStarted(object sender, _DAxLocalBackupEvents_RestoreStartedEvent e)
        {
            if (this.restoreStartedHandler != null)
            {
                this.restoreStartedHandler(sender, e);
            }
        }

        internal void RaiseOnRestoreFinished(object sender, _DAxLocalBackupEvents_RestoreFinishedEvent e)
        {
            if (this.restoreFinishedHandler != null)
            {
                this.restoreFinishedHandler(sender, e);
            }
        }

        internal void RaiseOnBackupStarted(object sender, _DAxLocalBackupEvents_BackupStartedEvent e)
        {
            if (this.backupStartedHandler != null)
            {
                this.backupStartedHandler(sender, e);
            }
        }

        internal void RaiseOnBackupFinished(object sender, _DAxLocalBackupEvents_BackupFinishedEvent e)
        {
            if (this.backupFinishedHandler != null)
            {
                this.backupFinishedHandler(sender, e);
            }
        }

        /// <summary>
        /// Forwards to OnCancel subscribers using the plain EventHandler signature rather than a
        /// dedicated argument type.
        /// </summary>
        internal void RaiseOnOnCancel(object sender, EventArgs e)
        {
            if (this.cancelHandler != null)
            {
                this.cancelHandler(sender, e);
            }
        }

        internal void RaiseOnDoShowSchedule(object sender, _DAxLocalBackupEvents_DoShowScheduleEvent e)
        {
            if (this.doShowScheduleHandler != null)
            {
                this.doShowScheduleHandler(sender, e);
            }
        }
    }
}
