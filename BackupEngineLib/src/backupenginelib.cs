/*
 * Declares managed views of COM interfaces and one COM class so .NET code can call an unmanaged
 * component through COM interop. Every interface here is marked ComImport with
 * InterfaceIsIUnknown. The runtime therefore calls each method through the vtable slot that
 * matches its position in the declaration, counting from just after the three IUnknown slots.
 * IStorage2 repeats every IStorage method before adding GetCountOfFiles, because a derived COM
 * import interface must restate its base methods to keep those slots. LocalBackupStorageClass is
 * created with new, which activates the native object by its class GUID. Its extern methods
 * forward to that object, and the parameter attributes decide how strings, structs and interface
 * pointers cross the boundary.
 */
namespace BackupEngineLib {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>IStorage Interface </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0000000B-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStorage {
        
        /// <summary>
        /// This is the first method in the interface body, so it takes the first slot after
        /// IUnknown. Inserting or reordering declarations above it would send every later call to
        /// the wrong native function. The name is marshaled as a null-terminated UTF-16 pointer,
        /// and grfMode and the two reserved values pass through unchanged as 32-bit integers. On
        /// success, ppstm receives a runtime wrapper for the returned interface pointer. The method
        /// returns void without PreserveSig, so a failing HRESULT is raised as an exception instead
        /// of being returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateStream(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] uint reserved1, 
                    [System.Runtime.InteropServices.In()] uint reserved2, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.BackupStream ppstm);
        
        /// <summary>
        /// reserved1 is passed by reference, so the callee receives a pointer to the caller's own
        /// byte variable, while cbReserved1 travels separately by value. A call site therefore
        /// needs an assignable byte even when it has nothing to send. The out stream is wrapped the
        /// same way as CreateStream's result. The parameter order must match the native method
        /// exactly, because nothing checks it at run time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoteOpenStream(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] uint cbReserved1, 
                    [System.Runtime.InteropServices.In()] ref byte reserved1, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] uint reserved2, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.BackupStream ppstm);
        /// <summary>
        /// Uses the same marshaling as CreateStream, but the out parameter is typed as IStorage, so
        /// the new child is wrapped as this interface and its calls use the slot order declared
        /// here. Because of that type, the child can be passed back as pstgDest to CopyTo or
        /// MoveElementTo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateStorage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] uint reserved1, 
                    [System.Runtime.InteropServices.In()] uint reserved2, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out IStorage ppstg);
        /// <summary>
        /// pstgPriority is marshaled as an interface pointer, and a null reference reaches the
        /// callee as a null pointer. snbExclude is passed by reference, so the callee gets the
        /// address of the caller's tagRemSNB struct. The ComAliasName only records a native type
        /// name and does not change marshaling. As with any method in this interface, a failing
        /// HRESULT becomes an exception rather than a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OpenStorage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStorage pstgPriority, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("BackupEngineLib.wireSNB")] ref tagRemSNB snbExclude, 
                    [System.Runtime.InteropServices.In()] uint reserved, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out IStorage ppstg);
        /// <summary>
        /// ciidExclude is passed by value, while rgiidExclude passes the address of a single Guid
        /// held by the caller. Because it is ref, callers must hand in a Guid variable rather than
        /// a literal or null. snbExclude uses the same by-reference struct marshaling as
        /// OpenStorage. pstgDest accepts any IStorage wrapper, including one returned from
        /// CreateStorage or OpenStorage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyTo(
                    [System.Runtime.InteropServices.In()] uint ciidExclude, 
                    [System.Runtime.InteropServices.In()] ref System.Guid rgiidExclude, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("BackupEngineLib.wireSNB")] ref tagRemSNB snbExclude, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStorage pstgDest);
        /// <summary>
        /// Both names are marshaled as separate UTF-16 pointers, and pstgDest is sent as an
        /// interface pointer. grfFlags is passed through unchanged as a 32-bit value, so its
        /// meaning is decided entirely on the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveElementTo(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStorage pstgDest, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsNewName, 
                    [System.Runtime.InteropServices.In()] uint grfFlags);
        /// <summary>
        /// Takes a single flags word and passes it through unchanged. A failure the native side
        /// reports as an HRESULT surfaces here as an exception, so a caller that must carry on
        /// after a failed commit has to catch it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Commit(
                    [System.Runtime.InteropServices.In()] uint grfCommitFlags);
        /// <summary>
        /// Has no parameters, so on the managed side its only observable outcome is whether it
        /// returns or throws. Its slot position, directly after Commit, must stay as declared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Revert();
        /// <summary>
        /// As in RemoteOpenStream, the size and the reserved byte travel separately: cbReserved2 by
        /// value, and reserved2 by reference as a pointer to the caller's variable. The enumerator
        /// comes back through the out parameter as an EnumSTATSTG wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoteEnumElements(
                    [System.Runtime.InteropServices.In()] uint reserved1, 
                    [System.Runtime.InteropServices.In()] uint cbReserved2, 
                    [System.Runtime.InteropServices.In()] ref byte reserved2, 
                    [System.Runtime.InteropServices.In()] uint reserved3, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out EnumSTATSTG ppenum);
        /// <summary>
        /// The element name is the only input and is sent as a null-terminated UTF-16 pointer. A
        /// null string reaches the callee as a null pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DestroyElement(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName);
        /// <summary>
        /// The old and new names are marshaled independently, each as its own UTF-16 buffer for the
        /// duration of the call, and the managed strings themselves are left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RenameElement(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsOldName, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsNewName);
        /// <summary>
        /// Each _FILETIME is passed by reference, so the callee receives three separate pointers to
        /// the caller's structs. Because ref arguments cannot be null, a call site must supply a
        /// _FILETIME variable for each of the three.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetElementTimes(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] ref _FILETIME pctime, 
                    [System.Runtime.InteropServices.In()] ref _FILETIME patime, 
                    [System.Runtime.InteropServices.In()] ref _FILETIME pmtime);
        /// <summary>
        /// The Guid is passed by reference, so the callee receives a pointer to the caller's Guid
        /// variable; the In attribute marks it as input only for marshaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetClass(
                    [System.Runtime.InteropServices.In()] ref System.Guid clsid);
        /// <summary>
        /// Both 32-bit values are forwarded unchanged, in the order given. Swapping them at a call
        /// site still compiles, because they share the same type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStateBits(
                    [System.Runtime.InteropServices.In()] uint grfStateBits, 
                    [System.Runtime.InteropServices.In()] uint grfMask);
        /// <summary>
        /// The callee fills the out tagSTATSTG. Here the output comes before grfStatFlag, and that
        /// argument order must match the native method because the runtime does not check it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Stat(
                    out tagSTATSTG pstatstg, 
                    [System.Runtime.InteropServices.In()] uint grfStatFlag);
    }

    /// <summary>IStorage2 Interface </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0956CE10-5629-486A-93EF-15F889FC2233")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStorage2 : IStorage
    {
        /// <summary>CreateStream Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateStream(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] uint reserved1, 
                    [System.Runtime.InteropServices.In()] uint reserved2, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.BackupStream ppstm);

        /// <summary>RemoteOpenStream Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoteOpenStream(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] uint cbReserved1, 
                    [System.Runtime.InteropServices.In()] ref byte reserved1, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] uint reserved2, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.BackupStream ppstm);

        /// <summary>CreateStorage Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateStorage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] uint reserved1, 
                    [System.Runtime.InteropServices.In()] uint reserved2, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out IStorage ppstg);

        /// <summary>OpenStorage Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OpenStorage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStorage pstgPriority, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("BackupEngineLib.wireSNB")] ref tagRemSNB snbExclude, 
                    [System.Runtime.InteropServices.In()] uint reserved, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out IStorage ppstg);

        /// <summary>CopyTo Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyTo(
                    [System.Runtime.InteropServices.In()] uint ciidExclude, 
                    [System.Runtime.InteropServices.In()] ref System.Guid rgiidExclude, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("BackupEngineLib.wireSNB")] ref tagRemSNB snbExclude, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStorage pstgDest);

        /// <summary>MoveElementTo Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveElementTo(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStorage pstgDest, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsNewName, 
                    [System.Runtime.InteropServices.In()] uint grfFlags);

        /// <summary>Commit Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Commit(
                    [System.Runtime.InteropServices.In()] uint grfCommitFlags);

        /// <summary>Revert Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Revert();

        /// <summary>RemoteEnumElements Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoteEnumElements(
                    [System.Runtime.InteropServices.In()] uint reserved1, 
                    [System.Runtime.InteropServices.In()] uint cbReserved2, 
                    [System.Runtime.InteropServices.In()] ref byte reserved2, 
                    [System.Runtime.InteropServices.In()] uint reserved3, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out EnumSTATSTG ppenum);

        /// <summary>DestroyElement Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DestroyElement(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName);

        /// <summary>RenameElement Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RenameElement(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsOldName, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsNewName);

        /// <summary>SetElementTimes Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetElementTimes(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] ref _FILETIME pctime, 
                    [System.Runtime.InteropServices.In()] ref _FILETIME patime, 
                    [System.Runtime.InteropServices.In()] ref _FILETIME pmtime);

        /// <summary>SetClass Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetClass(
                    [System.Runtime.InteropServices.In()] ref System.Guid clsid);

        /// <summary>SetStateBits Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStateBits(
                    [System.Runtime.InteropServices.In()] uint grfStateBits, 
                    [System.Runtime.InteropServices.In()] uint grfMask);

        /// <summary>Stat Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Stat(
                    out tagSTATSTG pstatstg, 
                    [System.Runtime.InteropServices.In()] uint grfStatFlag);

        /// <summary>GetCountOfFiles Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        uint GetCountOfFiles();
    }

    /// <summary>IStorageCreator Interface </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1ED50B78-05B3-43EC-989D-03D18A1E05D0")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStorageCreator 
    {
        /// <summary>CreateStorage Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateStorage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsStorageName, 
                    [System.Runtime.InteropServices.In()] uint cbSplittingSize, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BackupEngineLib.IStorage ipPrevStorage, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.IStorage ppNewStorage);

        /// <summary>OpenStorage Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OpenStorage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsStorageName, 
                    [System.Runtime.InteropServices.In()] uint reserved1, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.IStorage ppNewStorage);

        /// <summary>CommitStorage Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CommitStorage(
                    [System.Runtime.InteropServices.In()] ref ushort pwcsStorageName, 
                    [System.Runtime.InteropServices.In()] uint tpvThreadPriority, 
                    [System.Runtime.InteropServices.In()] uint cbSectionSize, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwcsReserved, 
                    [System.Runtime.InteropServices.In()] uint clvReserved, 
                    bool bReserved);
    }

    /// <summary>IStream Interface </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0000000C-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStream : ISequentialStream 
    {
        /// <summary>RemoteRead Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoteRead(
                    out byte pv, 
                    [System.Runtime.InteropServices.In()] uint cb, 
                    out uint pcbRead);

        /// <summary>RemoteWrite Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoteWrite(
                    [System.Runtime.InteropServices.In()] ref byte pv, 
                    [System.Runtime.InteropServices.In()] uint cb, 
                    out uint pcbWritten);

        /// <summary>RemoteSeek Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoteSeek(
                    [System.Runtime.InteropServices.In()] _LARGE_INTEGER dlibMove, 
                    [System.Runtime.InteropServices.In()] uint dwOrigin, 
                    out _ULARGE_INTEGER plibNewPosition);

        /// <summary>SetSize Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSize(
                    [System.Runtime.InteropServices.In()] _ULARGE_INTEGER libNewSize);

        /// <summary>RemoteCopyTo Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoteCopyTo(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BackupEngineLib.BackupStream pstm, 
                    [System.Runtime.InteropServices.In()] _ULARGE_INTEGER cb, 
                    out _ULARGE_INTEGER pcbRead, 
                    out _ULARGE_INTEGER pcbWritten);

        /// <summary>Commit Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Commit(
                    [System.Runtime.InteropServices.In()] uint grfCommitFlags);

        /// <summary>Revert Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Revert();

        /// <summary>LockRegion Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LockRegion(
                    [System.Runtime.InteropServices.In()] _ULARGE_INTEGER libOffset, 
                    [System.Runtime.InteropServices.In()] _ULARGE_INTEGER cb, 
                    [System.Runtime.InteropServices.In()] uint dwLockType);

        /// <summary>UnlockRegion Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnlockRegion(
                    [System.Runtime.InteropServices.In()] _ULARGE_INTEGER libOffset, 
                    [System.Runtime.InteropServices.In()] _ULARGE_INTEGER cb, 
                    [System.Runtime.InteropServices.In()] uint dwLockType);

        /// <summary>Stat Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Stat(
                    out tagSTATSTG pstatstg, 
                    [System.Runtime.InteropServices.In()] uint grfStatFlag);

        /// <summary>Clone Method </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clone(
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.BackupStream ppstm);
    }

    /// <summary>LocalBackupStorage Class </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("749CA17B-A9B0-4aaa-BA41-FB7D09479F61")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("BackupEngineLib.IProgressNotify\0\0")]
    public class LocalBackupStorageClass : IStorage2, LocalBackupStorage, IProgressNotify_Event, IBackupStorage, IExcludesSelect 
    {
        
        /// <summary>
        /// Declared extern with InternalCall on a ComImport class, so it has no managed body and
        /// the runtime forwards the call to the activated native object. Its signature matches both
        /// IStorage.CreateStream and IStorage2.CreateStream, so this one public method implicitly
        /// implements both. Callers reach the same native object whether they hold the class or
        /// either interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CreateStream(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] uint reserved1, 
                    [System.Runtime.InteropServices.In()] uint reserved2, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.BackupStream ppstm);
        
        /// <summary>
        /// Forwards the same way as CreateStream, with the ref byte and its size marshaled exactly
        /// as in the interface declaration. Implicit implementation matches only when the parameter
        /// types and ref modifiers agree, so this signature has to stay in step with the interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoteOpenStream(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] uint cbReserved1, 
                    [System.Runtime.InteropServices.In()] ref byte reserved1, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] uint reserved2, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.BackupStream ppstm);
        
        /// <summary>
        /// The returned storage is typed as IStorage, not as this class, so the child object is
        /// used only through the interface's slot layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CreateStorage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] uint reserved1, 
                    [System.Runtime.InteropServices.In()] uint reserved2, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.IStorage ppstg);
        
        /// <summary>
        /// Mirrors the interface method parameter for parameter. The fully qualified
        /// BackupEngineLib.IStorage names the same type the interface uses, so implicit
        /// implementation still matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OpenStorage(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BackupEngineLib.IStorage pstgPriority, 
                    [System.Runtime.InteropServices.In()] uint grfMode, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("BackupEngineLib.wireSNB")] ref tagRemSNB snbExclude, 
                    [System.Runtime.InteropServices.In()] uint reserved, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.IStorage ppstg);
        
        /// <summary>
        /// Any IStorage can be supplied as pstgDest, including another LocalBackupStorageClass
        /// instance, because the class implements IStorage. The runtime marshals the destination as
        /// an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CopyTo(
                    [System.Runtime.InteropServices.In()] uint ciidExclude, 
                    [System.Runtime.InteropServices.In()] ref System.Guid rgiidExclude, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("BackupEngineLib.wireSNB")] ref tagRemSNB snbExclude, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BackupEngineLib.IStorage pstgDest);
        
        /// <summary>
        /// Forwards with the same marshaling as the interface: two LPWStr names, an interface
        /// pointer for the destination, and a flags word passed through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveElementTo(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BackupEngineLib.IStorage pstgDest, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsNewName, 
                    [System.Runtime.InteropServices.In()] uint grfFlags);
        
        /// <summary>
        /// Forwarded to the native object. Because the method is public on the class, callers
        /// holding the class can commit without casting to IStorage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Commit(
                    [System.Runtime.InteropServices.In()] uint grfCommitFlags);

        /// <summary>
        /// Parameterless and void, so nothing comes back to the caller beyond the call completing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Revert();

        /// <summary>
        /// Returns the enumerator through the out parameter as an EnumSTATSTG wrapper. The reserved
        /// byte is again passed by reference, so the call site needs a byte variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoteEnumElements(
                    [System.Runtime.InteropServices.In()] uint reserved1, 
                    [System.Runtime.InteropServices.In()] uint cbReserved2, 
                    [System.Runtime.InteropServices.In()] ref byte reserved2, 
                    [System.Runtime.InteropServices.In()] uint reserved3, 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out BackupEngineLib.EnumSTATSTG ppenum);
        
        /// <summary>
        /// Forwards the name as an LPWStr. Like every member of this class it is virtual, so a
        /// derived managed class could override it, but an override that does not call base would
        /// not reach the native object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DestroyElement(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName);
        
        /// <summary>
        /// Must keep the same parameter types as IStorage.RenameElement. If they drift, the class
        /// no longer implicitly implements that interface member and compilation fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RenameElement(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsOldName, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsNewName);
        
        /// <summary>
        /// The three _FILETIME arguments are passed by reference, so each call site needs three
        /// assignable variables, which the native object reads through the pointers it receives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetElementTimes(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwcsName, 
                    [System.Runtime.InteropServices.In()] ref _FILETIME pctime, 
                    [System.Runtime.InteropServices.In()] ref _FILETIME patime, 
                    [System.Runtime.InteropServices.In()] ref _FILETIME pmtime);
        
        /// <summary>
        /// Forwards the Guid by reference, matching both interface declarations. The In attribute
        /// marks it as input for marshaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetClass(
                    [System.Runtime.InteropServices.In()] ref System.Guid clsid);
        
        /// <summary>
        /// Forwards two unsigned 32-bit values unchanged, state bits first and mask second, in the
        /// same order as the interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetStateBits(
                    [System.Runtime.InteropServices.In()] uint grfStateBits, 
                    [System.Runtime.InteropServices.In()] uint grfMask);
        
        /// <summary>
        /// Fills the caller's tagSTATSTG from the native object. The output parameter precedes
        /// grfStatFlag, as in both interface declarations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Stat(
                    out tagSTATSTG pstatstg, 
                    [System.Runtime.InteropServices.In()] uint grfStatFlag);
        
        /// <summary>
        /// Implements the extra IStorage2 member, whose slot comes right after Stat. The uint is
        /// delivered as the managed return value. With signature translation in effect, that value
        /// is the native method's final out argument, and a failing HRESULT is thrown instead of
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint GetCountOfFiles();

        /// <summary>
        /// Takes no arguments and returns nothing to managed code, so its effect is limited to
        /// changes inside the native object and to whether the call completes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IncrementalUpdate();
        
        /// <summary>
        /// The return attribute marshals the native interface pointer into an EnumExcludeMasks
        /// wrapper. Nothing is cached on the managed side, because the class has no fields, so each
        /// call asks the native object again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BackupEngineLib.EnumExcludeMasks EnumExcludeMasks();

        /// <summary>
        /// The mask is marshaled as a BSTR, a length-prefixed string the runtime builds for the
        /// call, unlike the LPWStr names of the storage methods. It pairs with RemoveExcludeMask,
        /// which takes the mask the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InsertExcludeMask(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwcsMask);
        
        /// <summary>
        /// Uses the same BSTR marshaling as InsertExcludeMask, so a mask string passed to both
        /// crosses the boundary in the same form. How it matches existing entries is decided by the
        /// native object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveExcludeMask(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pwcsMask);
    }
}
