/*
 * Wraps a COM backup component for .NET: IVSBackup exposes a file copy call that reports its
 * outcome through an integer flag and an error string, and _IVSBackupEvents carries per-file
 * progress callbacks. Subscribing to OnVistaProgress on the event provider first finds a
 * connection point on the wrapped container. It then creates one sink helper per handler, advises
 * it and keeps the returned cookie on the sink. Each sink forwards incoming callbacks to its
 * stored delegate, and removing the last handler releases the connection point so a later
 * subscription starts over.
 */
#pragma warning disable 1591

namespace VSBackupVista {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IVSBackupEvents_SinkHelper : _IVSBackupEvents {
        
        /// <summary>
        /// Set only after Advise returns, so a callback arriving in between finds null and is
        /// dropped by the check in OnVistaProgress.
        /// </summary>
        public _IVSBackupEvents_OnVistaProgressEventHandler m_OnVistaProgressDelegate;
        
        /// <summary>
        /// Cookie from Advise; remove hands it back to Unadvise to detach exactly this sink.
        /// </summary>
        public int m_dwCookie;
        
        internal _IVSBackupEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OnVistaProgressDelegate = null;
        }
        
        /// <summary>
        /// Passes the file name and both sizes unchanged to the stored delegate, and does nothing
        /// while it is null.
        /// </summary>
        public void OnVistaProgress(string szFileName, int nTotalTransferredKB, int nTotalFileSizeKB) {
            if ((this.m_OnVistaProgressDelegate != null)) {
                this.m_OnVistaProgressDelegate(szFileName, nTotalTransferredKB, nTotalFileSizeKB);
            }
        }
    }
    
    internal sealed partial class _IVSBackupEvents_EventProvider : _IVSBackupEvents_Event, IDisposable {
        
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink per subscribed handler, in subscription order; null until the first add and
        /// again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for a fixed GUID on the container and starts an empty sink
        /// list; add calls it whenever no connection point is held.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint pCPoint = null;
            System.Guid tmpGuid = new System.Guid(new byte[] { 99, 214, 143, 145, 232, 18, 187, 68, 149, 28, 165, 96, 174, 182, 73, 198 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(pCPoint));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public event _IVSBackupEvents_OnVistaProgressEventHandler OnVistaProgress {
            add {
                // Locking the provider keeps concurrent adds and removes from interleaving the
                // Init, Advise and list updates.
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IVSBackupEvents_SinkHelper tmpSinkHelper = new _IVSBackupEvents_SinkHelper();
                    int dwCookie;
                    // Advise runs before the sink joins the list, so if it throws, no sink is left
                    // behind for remove to find.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out dwCookie);
                    tmpSinkHelper.m_dwCookie = dwCookie;
                    tmpSinkHelper.m_OnVistaProgressDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    // A remove before any add sees a null list, gets count 0 and does nothing.
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _IVSBackupEvents_SinkHelper tmpSinkHelper = ((_IVSBackupEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Matches by delegate equality and stops at the first hit, so a handler
                        // added twice needs two removes.
                        if (((tmpSinkHelper.m_OnVistaProgressDelegate != null) 
                                    && tmpSinkHelper.m_OnVistaProgressDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // count is read before RemoveAt: with one sink, count is 1, the list
                            // is now empty, and the connection point is released and nulled so the
                            // next add calls Init again.
                            if ((count == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        public _IVSBackupEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }

        public void Dispose() {
            // Invokes the instance's non-public Finalize through reflection, then suppresses
            // finalization so that cleanup is not run again at collection.
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("918FD663-12E8-44BB-951C-A560AEB649C6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IVSBackupEvents {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnVistaProgress([In] [MarshalAs(UnmanagedType.BStr)] string szFileName, [In] int nTotalTransferredKB, [In] int nTotalFileSizeKB);
    }
    
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("70377149-4A06-41FD-ACF6-15EA53295EDB")]
    public interface IVSBackup {
        
        /// <summary>
        /// Copies the source path to the destination path and returns the outcome through bSuccess
        /// and szErrorMessage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void CopyFileW([In] [MarshalAs(UnmanagedType.BStr)] string szSourcePath, [In] [MarshalAs(UnmanagedType.BStr)] string szDestinationPath, out int bSuccess, [MarshalAs(UnmanagedType.BStr)] out string szErrorMessage);
    }
    
    /// <summary>
    /// CoClass lets code write new CVSBackup() and receive a CVSBackupClass instance through this
    /// interface.
    /// </summary>
    [CoClass(typeof(CVSBackupClass))]
    [Guid("70377149-4A06-41FD-ACF6-15EA53295EDB")]
    [TypeLibType((short)1024)]
    [ComImport()]
    public interface CVSBackup : IVSBackup {
    }
    
    /// <summary>
    /// ComSourceInterfaces names _IVSBackupEvents as the event source, and the double NUL ends the
    /// list of names.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FAggregatable | TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D154B84A-3EA7-4D7D-9200-27AB5CF6412D")]
    [ComSourceInterfaces("VSBackupVista._IVSBackupEvents\0\0")]
    public class CVSBackupClass : IVSBackup, CVSBackup, _IVSBackupEvents_Event {

        public virtual extern event _IVSBackupEvents_OnVistaProgressEventHandler OnVistaProgress;

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void CopyFileW([In] [MarshalAs(UnmanagedType.BStr)] string szSourcePath, [In] [MarshalAs(UnmanagedType.BStr)] string szDestinationPath, out int bSuccess, [MarshalAs(UnmanagedType.BStr)] out string szErrorMessage);
    }
    
    /// <summary>
    /// Same parameters as _IVSBackupEvents.OnVistaProgress, so a sink can pass the callback
    /// arguments straight through.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IVSBackupEvents_OnVistaProgressEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string szFileName, [In] int nTotalTransferredKB, [In] int nTotalFileSizeKB);
}
#pragma warning restore 1591
