/*
 * Declares .NET bindings for COM components: a creatable class whose members are extern and
 * carried out by the runtime's COM interop, and an interface that extends ILanriVo2. No managed
 * state is kept; each call is marshaled to the registered COM object, with strings passed as BSTR
 * and every Optional object parameter passed as a VARIANT. The class also names an event source
 * interface, so the runtime can hook managed handlers to the COM object's events.
 */
namespace AXUTILITIESLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Class VALSAFENTaskSchedulerClass
    /// </summary>
    [ComImport()]
    [Guid("8C9A9724-19BC-42F4-9596-3D40C45E777A")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AXUTILITIESLib._ISOSTaskSchedulerEvents\0\0")]
    public class VALSAFENTaskSchedulerClass : ISOSTaskScheduler, VALSAFENTaskScheduler, _ISOSTaskSchedulerEvents_Event {
        /// <summary>
        /// Method DeleteAll
        /// </summary>
        /// <returns>A System.Boolean value...</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool DeleteAll([In, Optional, MarshalAs(UnmanagedType.Struct)] object vtCreator);

        /// <summary>
        /// Method Reset
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void Reset();

        /// <summary>
        /// Method CreateTask
        /// </summary>
        /// <param name="Name">Name of type string</param>
        /// <param name="bHide">Name of type Object</param>
        /// <param name="vtCreator">Name of type Object</param>
        /// <returns>A System.Boolean value...</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool CreateTask([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object bHide, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vtCreator);

        /// <summary>
        /// Method DeleteTask
        /// </summary>
        /// <param name="Name">Name of type string</param>
        /// <returns>A System.Boolean value...</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool DeleteTask([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Method LoadTask
        /// </summary>
        /// <param name="Name">Name of type string</param>
        /// <param name="vtCreator">Name of type Object</param>
        /// <returns>A System.Boolean value...</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern bool LoadTask([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vtCreator);
    }
    
    #pragma warning disable 1591
    
    /// <summary>
    /// Interface ILanriVo3
    /// </summary>
    [ComImport()]
    [Guid("5B67A351-5587-41C3-A6D3-5944AF6C2C70")]
    [TypeLibType(((short)(4160)))]
    public interface ILanriVo3 : ILanriVo2 {
        
        /// <summary>
        /// The member order and DispIds must match the COM server's type library, so moving, adding
        /// or renumbering members here breaks calls into the server.
        /// </summary>
        [DispId(1)]
        void SetIconId([In] int iIcon);
        
        /// <summary>
        /// The window handle crosses the boundary as a plain int, so callers pass their handle
        /// value as an int.
        /// </summary>
        [DispId(2)]
        void SetNotificationWnd([In] int hwnd);
        
        /// <summary>
        /// Because nTimeout and nIcon are Optional objects, C# callers may omit them; the runtime
        /// then passes Type.Missing, which the server receives as a missing VARIANT argument.
        /// </summary>
        [DispId(3)]
        void ShowBalloon([In, MarshalAs(UnmanagedType.BStr)] string bstrTitle, [In, MarshalAs(UnmanagedType.BStr)] string bstrText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object nTimeout, [In, Optional, MarshalAs(UnmanagedType.Struct)] object nIcon);
        
        /// <summary>
        /// The icon handle goes in as an int, while vTip is an optional VARIANT, so it may be left
        /// out entirely.
        /// </summary>
        [DispId(4)]
        void SetIcon([In] int hIcon, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vTip);
        
        /// <summary>
        /// The animation members take plain int values, and the two with parameters carry no
        /// optional arguments.
        /// </summary>
        [DispId(5)]
        void AddIconToAnimation([In] int hIcon);
        
        [DispId(6)]
        void StartAnimation([In] int nFrequency);
        
        [DispId(7)]
        void StopAnimation();
        
        /// <summary>
        /// vName is optional, so IPCListen can be called with no arguments at all.
        /// </summary>
        [DispId(8)]
        void IPCListen([In, Optional, MarshalAs(UnmanagedType.Struct)] object vName);
        
        /// <summary>
        /// Both the target name and the message text are required BSTR strings.
        /// </summary>
        [DispId(9)]
        void IPCSendMessage([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrMessage);
        
        [DispId(10)]
        void MakeToolWindow([In] int hwnd);
        
        [DispId(11)]
        void RunProcess([In, MarshalAs(UnmanagedType.BStr)] string strPath, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vUser, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vPassword);
        
        /// <summary>
        /// The bool result comes back across the COM boundary and is converted to a .NET bool by
        /// the interop layer.
        /// </summary>
        [DispId(12)]
        bool CheckUser([In, MarshalAs(UnmanagedType.BStr)] string sUser, [In, MarshalAs(UnmanagedType.BStr)] string sPassword);
        
        [DispId(15)]
        void ReloadOverlayIcons();
        
        /// <summary>
        /// The cookie is identified by a domain and a name, and its value returns as a BSTR
        /// marshaled to a .NET string.
        /// </summary>
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUserCookieValue([In, MarshalAs(UnmanagedType.BStr)] string domain, [In, MarshalAs(UnmanagedType.BStr)] string cookieName);
        
        /// <summary>
        /// The expiration time comes back as a VARIANT boxed in object, so callers must check its
        /// runtime type before use.
        /// </summary>
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetUserCookieExpirationTime([In, MarshalAs(UnmanagedType.BStr)] string domain, [In, MarshalAs(UnmanagedType.BStr)] string cookieName);
        
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAccountPassword([In, MarshalAs(UnmanagedType.BStr)] string strUserName);
        
        [DispId(22)]
        void SetAccountPassword([In, MarshalAs(UnmanagedType.BStr)] string strUserName, [In, MarshalAs(UnmanagedType.BStr)] string strPassword);
        
        /// <summary>
        /// vPassword is optional here and in DecryptString, so both can be called with the data
        /// string alone.
        /// </summary>
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EncryptString([In, MarshalAs(UnmanagedType.BStr)] string strData, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vPassword);
        
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DecryptString([In, MarshalAs(UnmanagedType.BStr)] string strData, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vPassword);
        
        /// <summary>
        /// This member is declared after DispId 24 although its DispId is 21; declaration order,
        /// not the DispId number, sets its slot, so it must stay here.
        /// </summary>
        [DispId(21)]
        void SetNotificationWnd2([In] int hwnd, [In] int idCallbackMsg);
        
        [DispId(25)]
        void ShowIcon();
        
        [DispId(26)]
        void HideIcon();
        
        /// <summary>
        /// HideBalloon takes no arguments.
        /// </summary>
        [DispId(27)]
        void HideBalloon();
    }
    #pragma warning restore 1591
}
