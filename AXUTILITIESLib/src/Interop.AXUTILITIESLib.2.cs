using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
namespace AXUTILITIESLib
{
 
    
    // Summary:
    //     Defines the interface for creating scheduled tasks, which are both recurring
    //     and one-time tasks.
    [ComImport]
    [Guid("AD51D256-EAC6-468E-93EE-4FA991213168")]
    [TypeLibType((short)0x1080)]
    public interface ISOSTaskScheduler
    {
        //
        // Summary:
        //     deletes all tasks created by CreateTask
        //
        // Parameters:
        //   vtCreator:
        //     Submitter's GUID (could be an empty variant). The DeleteAll methods will
        //     delete a tasks with VALSAFENSubmitter tag set to the given GUID. If a task is
        //     created with a valid (i.e. non empty) VALSAFENSubmitter tag, this tag takes precedence
        //     over the given Creator GUID. If no VALSAFENSubmitter tag value is set for a task,
        //     and the given vtCreator variant is not empty, the Creator GUID is set as
        //     VALSAFENSubmitter tag of the task. If create GUID is empty and the task does not
        //     have any VALSAFENSubmitter tag, it is deleted.
        //
        // Returns:
        //     returns true if task was deleted
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DeleteAll([In][Optional][MarshalAs(UnmanagedType.Struct)] object vtCreator);
        //
        // Summary:
        //     Delete all files that begin with the "VALSAFEN " from the scheduler's folder and
        //     set the tasks to default.
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        //
        // Summary:
        //     Creates a task.
        //
        // Parameters:
        //   Name:
        //     Is the task name. If a task already exists with the same name the existing
        //     task will be replaced.
        //
        //   bHide:
        //     Is true if the task should be hidden from the Control Panel's Scheduled Task
        //     program.
        //
        //   vtCreator:
        //     Submitter's GUID (could be an empty variant). The Creator GUID is set as
        //     VALSAFENSubmitter tag of the task. If the task already exists and has a proper
        //     VALSAFENSubmitter tag, the Creator GUID does not rewrite the value of the existing
        //     tag.
        //
        // Returns:
        //     Returns true if it succeeds, or false if it fails.
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CreateTask([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object bHide, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vtCreator);
        //
        // Summary:
        //     Deletes the given task.
        //
        // Parameters:
        //   Name:
        //     Is the task name.
        //
        // Returns:
        //     Returns true if it succeeds, or false if it fails.
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DeleteTask([In][MarshalAs(UnmanagedType.BStr)] string Name);
        //
        // Summary:
        //     Loads the task with the given name from the scheduler service. If a task is
        //     already loaded, it will be overwritten.
        //
        // Parameters:
        //   Name:
        //     Is the task, name.
        //
        // Returns:
        //     Returns true if it succeeds, or false if it fails.
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadTask([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vtCreator);
    }
    // Summary:
    //     Defines the interface for LanriVo actions.
    [ComImport]
    [Guid("B9C91B46-13EF-4A6F-A247-4D2A78D67A2F")]
    [TypeLibType((short)0x1040)]
    public interface ILanriVo
    {
        //
        // Summary:
        //     Set the tray icon for the current window
        //
        // Parameters:
        //   iIcon:
        //     Identifies the icon.
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetIconId([In] int iIcon);
        //
        // Summary:
        //     Set the notification windows, and IPC will be enabled
        //
        // Parameters:
        //   Hwnd:
        //     Window handle that will be used in IPC
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetNotificationWnd([In] int hwnd);
        //
        // Summary:
        //     Show a balloon notification.
        //
        // Parameters:
        //   bstrTitle:
        //     Balloon title.
        //
        //   bstrText:
        //     Balloon body.
        //
        //   nTimeout:
        //     Timeout in miliseconds.
        //
        //   nIcon:
        //     Optional icon to show in tooltip.
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowBalloon([In][MarshalAs(UnmanagedType.BStr)] string bstrTitle, [In][MarshalAs(UnmanagedType.BStr)] string bstrText, [In][Optional][MarshalAs(UnmanagedType.Struct)] object nTimeout, [In][Optional][MarshalAs(UnmanagedType.Struct)] object nIcon);
        //
        // Summary:
        //     Set the tray icon for the current window
        //
        // Parameters:
        //   hIcon:
        //     Icon handle.
        //
        //   vTip:
        //     Optional tooltip.
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetIcon([In] int hIcon, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vTip);
        //
        // Summary:
        //     Add a new icon for the animation stack.
        //
        // Parameters:
        //   hIcon:
        //     Icon handle.
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddIconToAnimation([In] int hIcon);
        //
        // Summary:
        //     Start Animation.
        //
        // Parameters:
        //   nFrequency:
        //     New frequency in miliseconds after which icon changes.
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartAnimation([In] int nFrequency);
        //
        // Summary:
        //     Stop animation.
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopAnimation();
        //
        // Summary:
        //     Starts listening to IPC messages.
        //
        // Parameters:
        //   vName:
        //     Name to use instead GUID.
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IPCListen([In][Optional][MarshalAs(UnmanagedType.Struct)] object vName);
        //
        // Summary:
        //     Send IPC message.
        //
        // Parameters:
        //   bstrName:
        //     Name of the other end IPC listener.
        //
        //   bstrMessage:
        //     Message to be sent
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IPCSendMessage([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrMessage);
        //
        // Summary:
        //     Set the style of the given window to WS_EX_TOOLWINDOW.
        //
        // Parameters:
        //   Hwnd:
        //     Window handle.
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MakeToolWindow([In] int hwnd);
        //
        // Summary:
        //     Executes a process under a different user account while retaining environment
        //     block.
        //
        // Parameters:
        //   strPath:
        //     Path.
        //
        //   vUser:
        //     User account under which to run the executable file
        //
        //   vPassword:
        //     Password associated with the specified user account
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RunProcess([In][MarshalAs(UnmanagedType.BStr)] string strPath, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vUser, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vPassword);
        //
        // Summary:
        //     Checks whether an account exists in the local registry.
        //
        // Parameters:
        //   sUser:
        //     User.
        //
        //   sPassword:
        //     Password.
        //
        // Returns:
        //     Returns true if it succeeds, or false if it fails.
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CheckUser([In][MarshalAs(UnmanagedType.BStr)] string sUser, [In][MarshalAs(UnmanagedType.BStr)] string sPassword);
        //
        // Summary:
        //     Reloads the overlay icons.
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReloadOverlayIcons();
        //
        // Summary:
        //     Returns the value of the given IE user cookie. The domain parameter specifies
        //     the site that owns the cookie. The value can be one of the following values
        //     or even null (<empty> in VBScript): _local_computer_ _current_user_ _all_users_
        //
        // Parameters:
        //   domain:
        //     Domain.
        //
        //   cookieName:
        //     Cookie name.
        //
        // Returns:
        //     Returns the value of the cookie if the operation succeeds, or an empty string
        //     in case of failure.
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserCookieValue([In][MarshalAs(UnmanagedType.BStr)] string domain, [In][MarshalAs(UnmanagedType.BStr)] string cookieName);
        //
        // Summary:
        //     Returns the cookie's expiration time.
        //
        // Parameters:
        //   domain:
        //     Domain.
        //
        //   cookieName:
        //     Cookie name.
        //
        // Returns:
        //     Returns the cookie's expiration time as a VBScript Date type.
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetUserCookieExpirationTime([In][MarshalAs(UnmanagedType.BStr)] string domain, [In][MarshalAs(UnmanagedType.BStr)] string cookieName);
        //
        // Summary:
        //     Returns the specified user's password from the local registry.
        //
        // Parameters:
        //   strUserName:
        //     User name.
        //
        // Returns:
        //     Returns the password in the registry, or an empty string if it is not found.
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAccountPassword([In][MarshalAs(UnmanagedType.BStr)] string strUserName);
        //
        // Summary:
        //     Stores the password for the specified user in the local registry.
        //
        // Parameters:
        //   strUserName:
        //     User name.
        //
        //   strPassword:
        //     Password.
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAccountPassword([In][MarshalAs(UnmanagedType.BStr)] string strUserName, [In][MarshalAs(UnmanagedType.BStr)] string strPassword);
        //
        // Summary:
        //     Encrypts the given string.
        //
        // Parameters:
        //   strData:
        //     String to be encrypted.
        //
        //   vPassword:
        //     Password. If not supplied, the password is fetched from the registry.
        //
        // Returns:
        //     Returns encrypted string if the operation succeeds, or a empty string in case
        //     of failure.
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EncryptString([In][MarshalAs(UnmanagedType.BStr)] string strData, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vPassword);
        //
        // Summary:
        //     Decrypts the given string.
        //
        // Parameters:
        //   strData:
        //     String to be decrypted.
        //
        //   vPassword:
        //     Password. If not supplied, the password is fetched from the registry.
        //
        // Returns:
        //     Returns decrypted string if the operation succeeds, or a empty string in case
        //     of failure.
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DecryptString([In][MarshalAs(UnmanagedType.BStr)] string strData, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vPassword);
    }
    // Summary:
    //     Defines the errors that the VALSAFENTaskScheduler supports.
    public enum ErrorCode
    {
        // Summary:
        //     No error generated.
        errNoError = 0,
        //
        // Summary:
        //     Unknown Error.
        errUnknown = -99,
        //
        // Summary:
        //     Account does not exist.
        errAccountDoesntExist = -100,
        //
        // Summary:
        //     Access denied.
        errAccessDenied = -101,
        //
        // Summary:
        //     The task name was not set.
        errTaskNameWasNotSet = -102,
        //
        // Summary:
        //     The application name was not set.
        errApplicationNotSet = -103,
        //
        // Summary:
        //     The start time was not set.
        errStartTimeNotSet = -104,
        //
        // Summary:
        //     The task was not found.
        errTaskNotFound = -105,
        //
        // Summary:
        //     Task was not created by the VALSAFENScheduler.
        errTaskNotCreatedByVALSAFENScheduler = -106,
    }
    /// <summary>
    /// Supplies the events of the task scheduler through the COM connection point of the object
    /// passed to the constructor. The connection point and the sink list are filled only by Init,
    /// so both stay null until Init has run.
    /// </summary>
    internal sealed class _ISOSTaskSchedulerEvents_EventProvider : _ISOSTaskSchedulerEvents_Event, IDisposable
    {
        /// <summary>
        /// This is the object given to the constructor, seen through the connection point container
        /// interface. The other two fields are derived from it in Init.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// This is the single connection point for the scheduler event interface named by the IID
        /// in Init. It is null until Init has completed.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// This holds the sink helper objects for this provider. It is untyped (ArrayList), so
        /// every element has to be cast back when read.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// This looks up the event connection point and prepares an empty sink list. It must run
        /// before either field is used. Running it again replaces both the connection point and the
        /// list, so any sinks held in the old list are dropped from it.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint pCP = null;
            // Guid(byte[]) requires exactly 16 bytes and throws ArgumentException otherwise. The
            // first four bytes are read little-endian as one 32-bit field, the next two pairs as
            // little-endian 16-bit fields, and the last eight are taken in order. Reordering the
            // array therefore yields a different interface ID, not a differently written form of
            // the same one.
            Guid riid = new Guid(new byte[] { 241, 140, 31, 22, 117, 60, 36, 67, 173, 154, 82, 203, 20, 213, 24, 133 });
            // A failed lookup, such as the container offering no point for this interface ID,
            // comes back as a COMException. In that case the lines below never run, so both
            // m_ConnectionPoint and m_aEventSinkHelpers stay null.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
            m_ConnectionPoint = (UCOMIConnectionPoint)pCP;
            // The sink list is created only after the lookup succeeds. A non-null list therefore
            // also means a connection point was found.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Only the container is stored here. No connection point is looked up, so constructing the
        /// provider makes no call into the COM object beyond the interface cast.
        /// </summary>
        public _ISOSTaskSchedulerEvents_EventProvider(object obj)
        {
            // The cast throws InvalidCastException if obj does not expose the connection point
            // container interface. A null obj is not rejected and is stored as null, and Init
            // would then fail on it.
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)obj;
        }

        /// <summary>
        /// Only finalization is suppressed here. The container and connection point references are
        /// left as they are, and calling Dispose again has no further effect.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
