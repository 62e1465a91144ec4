/*
 * Declares the managed side of a COM backup engine: imported classes for streams, storages,
 * enumerators and a log file, the interfaces they are reached through, the BackupMode values, and
 * a managed sink that turns native progress callbacks into a delegate call. The imported classes
 * have no bodies, and the runtime dispatches each extern member to the native object whose class
 * ID is given in its Guid attribute. Storages hand out child streams, storages and element
 * enumerators through out parameters, and the exclude list hands out a mask enumerator. Progress
 * runs the other way: native code calls OnProgress on the sink, which forwards the call to
 * whatever delegate is stored in it.
 */
namespace BackupEngineLib
{
    using System;
    using System.Security.Permissions;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM callers reach this
    /// object only through the interfaces it implements, here IProgressNotify.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IProgressNotify_SinkHelper : IProgressNotify
    {
        
        /// <summary>
        /// Every OnProgress callback is forwarded here. While it is null, callbacks are accepted
        /// and dropped without error. It is public so the code that creates the sink can attach a
        /// handler after construction.
        /// </summary>
        public IProgressNotify_OnProgressEventHandler m_OnProgressDelegate;
        
        /// <summary>
        /// The constructor sets this public int to 0, and this class does not read or change it
        /// afterwards.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Native code calls this through IProgressNotify, and the four arguments reach the
        /// delegate unchanged: (40, 100, 1, 0) arrives at the handler as exactly those values. An
        /// exception thrown by the handler is not caught here.
        /// </summary>
        public void OnProgress([In] uint dwProgressCurrent, [In] uint dwProgressMaximum, [In] int fAccurate, [In] int fOwner)
        {
            if ((this.m_OnProgressDelegate != null))
            {
                this.m_OnProgressDelegate(dwProgressCurrent, dwProgressMaximum, fAccurate, fOwner);
                return;
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only this assembly can create sinks. Both fields start
        /// empty, so a new sink ignores progress until a delegate is assigned.
        /// </summary>
        internal IProgressNotify_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnProgressDelegate = null;
        }
    }
    
    /// <summary>
    /// The named values follow a bit pattern: bit 0 is set in every Commited name, bit 1 in every
    /// AsIncremental name, and bit 2 in every name starting with Incremental. For example, 7 = 4 +
    /// 2 + 1 is IncrementalCommitedAsIncremental, and 2 = 2 is FullNotCommitedAsIncremental.
    /// </summary>
    public enum BackupMode
    {
        
        FullNotCommitedAsFull = 0,
        
        FullCommitedAsFull = 1,
        
        FullNotCommitedAsIncremental = 2,
        
        FullCommitedAsIncremental = 3,
        
        /// <summary>
        /// 4 and 5 are the two combinations with bit 2 set and bit 1 clear. Here they are only
        /// named reserved and hold those slots.
        /// </summary>
        reserved1 = 4,
        
        reserved2 = 5,
        
        IncrementalNotCommitedAsIncremental = 6,
        
        IncrementalCommitedAsIncremental = 7,
    }
    
    /// <summary>
    /// ComImport with this Guid makes constructing the class with new create the native object and
    /// routes each extern member to it. The Guid must equal the native class ID or creation fails.
    /// </summary>
    [ComImport()]
    [Guid("2EF41EC6-F197-4B79-A1FC-3A2F86BAD93B")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BackupStreamClass : IStream, BackupStream
    {
        
        /// <summary>
        /// pv is a reference to one byte, so the native side receives its address. Callers pass the
        /// first element of an array at least cb bytes long and read the count actually moved from
        /// pcbRead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoteRead(out byte pv, [In] uint cb, out uint pcbRead);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
        
        /// <summary>
        /// dlibMove is a signed 64-bit offset applied relative to the origin given by dwOrigin, and
        /// the resulting position comes back in plibNewPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoteSeek([In()] _LARGE_INTEGER dlibMove, [In] uint dwOrigin, [Out()] out _ULARGE_INTEGER plibNewPosition);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSize([In()] _ULARGE_INTEGER libNewSize);
        
        /// <summary>
        /// Copies up to cb bytes into pstm. pcbRead and pcbWritten are reported separately, so a
        /// caller can see when the destination took fewer bytes than were read.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoteCopyTo([MarshalAs(UnmanagedType.Interface)] [In] BackupStream pstm, [In] _ULARGE_INTEGER cb, [Out()] out _ULARGE_INTEGER pcbRead, [Out()] out _ULARGE_INTEGER pcbWritten);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Commit([In] uint grfCommitFlags);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Revert();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnlockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stat([Out()] out tagSTATSTG pstatstg, [In] uint grfStatFlag);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out BackupStream ppstm);
    }
    
    /// <summary>
    /// Members of an InterfaceIsIUnknown interface are bound by slot position, so reordering or
    /// inserting methods here breaks calls into the native object.
    /// </summary>
    [ComImport()]
    [Guid("90AC8044-0145-441E-8AC3-12E6A9B57752")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBackupStorage
    {
        
        /// <summary>
        /// Without PreserveSig, the runtime raises a failing HRESULT from the native method as an
        /// exception instead of returning it. The same holds for every extern member in this
        /// namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IncrementalUpdate();
    }
    
    /// <summary>
    /// The members mirror structured storage plus GetCountOfFiles. Child streams come back as
    /// BackupStream and child storages as IStorage, through out parameters.
    /// </summary>
    [ComImport()]
    [Guid("2E99BBFF-B0FA-467B-81F6-25E7A89E2C09")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BackupStorageClass : IStorage2, BackupStorage
    {
        
        /// <summary>
        /// pwcsName is marshaled as a null-terminated UTF-16 string, and the two reserved arguments
        /// are passed through as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateStream([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] uint grfMode, [In] uint reserved1, [In] uint reserved2, [MarshalAs(UnmanagedType.Interface)] out BackupStream ppstm);
        
        /// <summary>
        /// reserved1 is a byte reference paired with the count cbReserved1, so it follows the same
        /// first-element buffer convention as the stream reads and writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoteOpenStream([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] uint cbReserved1, [In()] ref byte reserved1, [In] uint grfMode, [In] uint reserved2, [MarshalAs(UnmanagedType.Interface)] out BackupStream ppstm);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateStorage([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] uint grfMode, [In] uint reserved1, [In] uint reserved2, [MarshalAs(UnmanagedType.Interface)] out IStorage ppstg);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OpenStorage([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] [MarshalAs(UnmanagedType.Interface)] IStorage pstgPriority, [In] uint grfMode, [In()] [ComAliasName("BackupEngineLib.wireSNB")] ref tagRemSNB snbExclude, [In] uint reserved, [MarshalAs(UnmanagedType.Interface)] out IStorage ppstg);
        
        /// <summary>
        /// rgiidExclude refers to the first of ciidExclude interface IDs, and snbExclude carries
        /// element names. Both describe what the copy into pstgDest leaves out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopyTo([In] uint ciidExclude, [In] ref Guid rgiidExclude, [In()] [ComAliasName("BackupEngineLib.wireSNB")] ref tagRemSNB snbExclude, [In] [MarshalAs(UnmanagedType.Interface)] IStorage pstgDest);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MoveElementTo([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] [MarshalAs(UnmanagedType.Interface)] IStorage pstgDest, [In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName, [In] uint grfFlags);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Commit([In] uint grfCommitFlags);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Revert();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoteEnumElements([In] uint reserved1, [In] uint cbReserved2, [In()] ref byte reserved2, [In] uint reserved3, [MarshalAs(UnmanagedType.Interface)] out EnumSTATSTG ppenum);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DestroyElement([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RenameElement([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsOldName, [In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetElementTimes([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In()] ref _FILETIME pctime, [In()] ref _FILETIME patime, [In()] ref _FILETIME pmtime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetClass([In()] ref Guid clsid);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStateBits([In] uint grfStateBits, [In] uint grfMask);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stat([Out()] out tagSTATSTG pstatstg, [In] uint grfStatFlag);
        
        /// <summary>
        /// The runtime checks the native HRESULT, and the method's retval becomes this uint return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern uint GetCountOfFiles();
    }
    
    /// <summary>
    /// Both methods use the same by-reference buffer convention and byte-count out parameters as
    /// the stream class.
    /// </summary>
    [ComImport()]
    [Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISequentialStream
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteRead([Out()] out byte pv, [In] uint cb, [Out()] out uint pcbRead);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteWrite([In] ref byte pv, [In] uint cb, [Out()] out uint pcbWritten);
    }
    
    /// <summary>
    /// ComVisible(false) keeps this delegate out of what COM sees. It only carries progress from
    /// the sink to managed handlers, with the same four parameters as OnProgress.
    /// </summary>
    [ComVisible(false)]
    public delegate void IProgressNotify_OnProgressEventHandler([In] uint dwProgressCurrent, [In] uint dwProgressMaximum, [In] int fAccurate, [In] int fOwner);

    /// <summary>
    /// Implements the same EnumExcludeMasks interface that IExcludesSelect.EnumExcludeMasks
    /// returns, so masks can be walked with Next, Skip and Reset.
    /// </summary>
    [ComImport()]
    [Guid("9BD13AE3-2516-4DDC-8D24-07922C539035")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EnumExcludeMasksClass : IEnumExcludeMasks, EnumExcludeMasks
    {
        
        /// <summary>
        /// rgelt has room for one string, so a call can deliver at most one mask, and pceltFetched
        /// tells whether one arrived.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint celt, [Out()] [MarshalAs(UnmanagedType.LPWStr)] out string rgelt, [Out()] out uint pceltFetched);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumExcludeMasks ppenum);
    }
    
    /// <summary>
    /// Element enumerator whose RemoteNext writes one tagSTATSTG into rgelt and reports the count
    /// in pceltFetched. Clone returns the EnumSTATSTG form.
    /// </summary>
    [ComImport()]
    [Guid("0000000D-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumSTATSTG
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteNext([In] uint celt, [Out()] out tagSTATSTG rgelt, [Out()] out uint pceltFetched);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint celt);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([Out()] [MarshalAs(UnmanagedType.Interface)] out EnumSTATSTG ppenum);
    }
    
    /// <summary>
    /// The member list repeats IEnumSTATSTG in the same order, because a ComImport class must
    /// declare each method of the interfaces it implements.
    /// </summary>
    [ComImport()]
    [Guid("0910F688-787C-4979-901C-4419BF1BAB7D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EnumSTATSTGClass : IEnumSTATSTG, EnumSTATSTG
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoteNext([In] uint celt, [Out()] out tagSTATSTG rgelt, [Out()] out uint pceltFetched);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumSTATSTG ppenum);
    }
    
    [ComImport()]
    [Guid("08AC1D7F-6E76-4BE6-A5BD-B95924CAC94D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumExcludeMasks
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] uint celt, [Out()] [MarshalAs(UnmanagedType.LPWStr)] out string rgelt, [Out()] out uint pceltFetched);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint celt);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([Out()] [MarshalAs(UnmanagedType.Interface)] out EnumExcludeMasks ppenum);
    }
    
    /// <summary>
    /// Adds and removes exclude masks by string, and returns an enumerator over them from
    /// EnumExcludeMasks.
    /// </summary>
    [ComImport()]
    [Guid("77B40BD5-7AB8-47B4-AA07-5ACAB8CD4CD3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IExcludesSelect
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EnumExcludeMasks EnumExcludeMasks();
        
        /// <summary>
        /// Masks cross as BSTRs, unlike the UTF-16 pointer strings the mask enumerator returns, so
        /// the marshaler builds and frees a BSTR on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertExcludeMask([In] [MarshalAs(UnmanagedType.BStr)] string pwcsMask);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveExcludeMask([In] [MarshalAs(UnmanagedType.BStr)] string pwcsMask);
    }
    
    /// <summary>
    /// FCanCreate marks this class as creatable in its type library. It is the only imported class
    /// here that carries the flag.
    /// </summary>
    [ComImport()]
    [Guid("066E7112-7933-4665-9CDB-191D681866A5")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ComLoggingFileClass : IComLoggingFile, ComLoggingFile
    {
        
        /// <summary>
        /// hResult is marshaled as an HRESULT, the source file name as a narrow ANSI string, and
        /// the custom message as UTF-16. Passing a name with characters outside the ANSI code page
        /// can therefore alter it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteReportString([In] [MarshalAs(UnmanagedType.Error)] int hResult, [In] [MarshalAs(UnmanagedType.LPStr)] string pszSourceFileName, [In] uint uiSourceLineNum, [In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsCustomMessage);
    }
    
    [ComImport()]
    [Guid("CCB3491D-DA6F-4E3E-A5D1-63CC94A2BFD0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IComLoggingFile
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteReportString([In] [MarshalAs(UnmanagedType.Error)] int hResult, [In] [MarshalAs(UnmanagedType.LPStr)] string pszSourceFileName, [In] uint uiSourceLineNum, [In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsCustomMessage);
    }

    /// <summary>
    /// Native code calls into managed code through this interface, and the sink above implements
    /// it. A sink instance can be handed over wherever an IProgressNotify is expected.
    /// </summary>
    [ComImport()]
    [Guid("A9D758A0-4617-11CF-95FC-00AA00680DB4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProgressNotify
    {
        
        /// <summary>
        /// dwProgressCurrent and dwProgressMaximum are unsigned 32-bit values, so a handler
        /// computing a percentage should widen before multiplying, since 50,000,000 * 100 overflows
        /// uint. It should also check for a maximum of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnProgress([In] uint dwProgressCurrent, [In] uint dwProgressMaximum, [In] int fAccurate, [In] int fOwner);
    }
}
