/*
 * Exposes file copying to COM clients: copy, cancel, pause and resume go to one CopyProcess per
 * instance, and its start, progress, completion and error notifications come back as this class's
 * events, which ComSourceInterfaces also publishes to COM sinks. The first CopyFile or CopyFiles
 * call subscribes the internal forwarders once. Those forwarders log and swallow any exception a
 * subscriber throws, so it never reaches the copier. Cancel, pause, resume and the file-state
 * queries do not subscribe.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

[assembly: System.Security.AllowPartiallyTrustedCallers()]
[assembly: System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.RequestMinimum, Execution = true)]
[assembly: System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.RequestMinimum, Name = "FullTrust")]

namespace VSBackup
{
    #region Interfaces
    /// <summary>
    /// COM clients bind to this interface by its GUID through IUnknown. Changing the GUID or the
    /// order of the methods breaks clients already built against it.
    /// </summary>
    [Guid("5B557510-C077-4715-983E-D5912C046045"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVSBackup
    {
        void CopyFile(String sourceName, String destinationName);
        void CopyFiles(String[] sourceNames, String[] destinationNames);

        void CancelCopy();
        void PauseCopy();
        void ResumeCopy();

        bool IsFileLocked(string fileName);
        bool IsFileLocal(string fileName);
    }

    /// <summary>
    /// A dispatch interface for COM event sinks. Its method names must match the class's event
    /// names, because ComSourceInterfaces maps the events by name.
    /// </summary>
    [Guid("EC6D2F17-893C-4f97-ADDD-A9B6D013BC2F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVSBackupEvents
    {
        void OnCopyStart(String sourceName, String destinationName);
        void OnCopyProgress(String sourceName, String destinationName,
                                Int32 copiedKB, Int32 fileSizeKB);
        void OnCopyComplete(String sourceName, String destinationName, CopyResult result);
        void OnCopyError(String sourceName, String destinationName, CopyError errorCode, String message);
    }
    #endregion

    #region Events

    /// <summary>
    /// The same delegate types serve CopyProcess's events and this class's public events, so the
    /// forwarders can be subscribed directly.
    /// </summary>
    public delegate void CopyStartEventHandler(string sourceName, string destinationName);
    public delegate void CopyProgressEventHandler(string sourceName, string destinationName, Int32 transferredKB, Int32 fileSizeKB);
    public delegate void CopyCompleteEventHandler(string sourceName, string destinationName, CopyResult result);
    public delegate void CopyErrorEventHandler(string sourceName, string destinationeName, CopyError errorCode, string message);

    #endregion

    #region Enums

    public enum CopyError
    {
        General = 0,
        IncorrectUsage = 1
    }

    [Flags]
    enum CopyFileOptions
    {
        None = 0x00000000,
        FailIfDestinationExists = 0x00000001,
        Restartable = 0x00000002,
        AllowDecryptedDestination = 0x00000008,
        /// <summary>
        /// All combines 1, 2 and 8, which equals 11.
        /// </summary>
        All = FailIfDestinationExists | Restartable | AllowDecryptedDestination
    }

    enum CopyFileCallbackAction
    {
        Continue = 0,
        Cancel = 1,
        Stop = 2,
        Quiet = 3
    }

    public enum CopyResult
    {
        /// <summary>
        /// Cancelled is the enum's zero value, so an unset CopyResult reads as Cancelled.
        /// </summary>
        Cancelled,
        Success,
        SuccessVscs
    }

    #endregion

    /// <summary>
    /// ClassInterfaceType.None leaves COM clients only IVSBackup and the event interface.
    /// </summary>
    [ComSourceInterfaces(typeof(IVSBackupEvents))]
    [Guid("AB4C3F83-B428-48f8-9816-47213ABCD037"), ClassInterface(ClassInterfaceType.None)]
    public class VSBackup : IVSBackup
    {
        #region Events

        public event CopyStartEventHandler OnCopyStart;
        public event CopyProgressEventHandler OnCopyProgress;
        public event CopyCompleteEventHandler OnCopyComplete;
        public event CopyErrorEventHandler OnCopyError;

        #endregion

        #region Data members
        /// <summary>
        /// This single copier carries every copy of the instance, so cancel, pause and resume act
        /// on whatever it is running.
        /// </summary>
        private CopyProcess _copyProcess = new CopyProcess();
        /// <summary>
        /// Guarded by lock(this) in Initialize.
        /// </summary>
        bool _initialized = false;
        #endregion
        
        #region Service functions
        /// <summary>
        /// Subscribing twice would deliver every event twice. The lock plus the flag let concurrent
        /// first calls subscribe only once.
        /// </summary>
        private void Initialize()
        {
            lock(this)
            {
                if (_initialized)
                    return;

                _copyProcess.OnCopyStart += new CopyStartEventHandler(OnCopyStartInternal);
                _copyProcess.OnCopyProgress += new CopyProgressEventHandler(OnCopyProgressInternal);
                _copyProcess.OnCopyComplete += new CopyCompleteEventHandler(OnCopyCompleteInternal);
                _copyProcess.OnCopyError += new CopyErrorEventHandler(OnCopyErrorInternal);
                _initialized = true;
            }
        }
        #endregion

        #region IVSBackup Members

        public void CopyFile(String sourceName, String destinationName)
        {
            // Subscribes before the copy starts, so no early start or error notification is
            // missed.
            Initialize();
            _copyProcess.CopyFile(sourceName, destinationName);
        }

        public void CopyFiles(String[] sourceNames, String[] destinationNames)
        {
            Initialize();
            _copyProcess.CopyFiles(sourceNames, destinationNames);
        }

        public void CancelCopy()
        {
            // Cancel is set before Resume, so a copy released from a pause finds the cancel
            // already requested.
            _copyProcess.Cancel();
            _copyProcess.Resume();
        }

        public void PauseCopy()
        {
            _copyProcess.Pause();
        }

        public void ResumeCopy()
        {
            _copyProcess.Resume();
        }

        public bool IsFileLocked(string fileName)
        {
            return FileStateDetector.IsFileLocked(fileName);
        }

        public bool IsFileLocal(string fileName)
        {
            // Resolves the device holding the file, then asks whether that device is local.
            string device = FileStateDetector.GetDeviceName(fileName);
            return FileStateDetector.IsFileLocal(device);
        }

        #endregion

        #region Internals
        /// <summary>
        /// Each forwarder passes the notification on only when someone has subscribed. An exception
        /// thrown by a subscriber is logged with a fixed text and does not propagate into
        /// CopyProcess.
        /// </summary>
        private void OnCopyStartInternal(String sourceName, String destinationName)
        {
            try
            {
                if (OnCopyStart != null)
                    OnCopyStart(sourceName, destinationName);
            }
            catch (Exception e)
            {
                string str = "OnCopyStartInternal exception.";
                LanriVo.SysLog.LogError(e, str);
            }

        }

        private void OnCopyProgressInternal(String sourceName, String destinationName, Int32 transferredKB, Int32 fileSizeKB)
        {
            try
            {
                if (OnCopyProgress != null)
                    OnCopyProgress(sourceName, destinationName, transferredKB, fileSizeKB);
            }
            catch (Exception e)
            {
                string str = "OnCopyProgress exception.";
                LanriVo.SysLog.LogError(e, str);
            }
        }

        private void OnCopyCompleteInternal(String sourceName, String destinationName, CopyResult result)
        {
            try
            {
                // A subscriber that throws here still leaves the copy counted as finished; the
                // caller only sees the log entry.
                if (OnCopyComplete != null)
                    OnCopyComplete(sourceName, destinationName, result);
            }
            catch (Exception e)
            {
                string str = "OnCopyComplete exception.";
                LanriVo.SysLog.LogError(e, str);
            }

        }

        private void OnCopyErrorInternal(String sourceName, String destinationName, CopyError errorCode, String message)
        {
            try
            {
                // Errors are forwarded the same way. A handler failure is logged rather than
                // turned into a second error.
                if (OnCopyError != null)
                {
                    OnCopyError(sourceName, destinationName, errorCode, message);
                }
            }
            catch (Exception e)
            {
                string str = "OnCopyError exception.";
                LanriVo.SysLog.LogError(e, str);
            }
        }
        #endregion
    }
}
