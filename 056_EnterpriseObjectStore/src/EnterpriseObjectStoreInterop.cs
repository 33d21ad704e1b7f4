/*
 * Declares the COM contracts of the native object store: a store object that is also a stream and
 * has an id, a size, duplication, persistence and deletion; a store that is initialized and then
 * creates, opens and enumerates objects; and a callback sink for file and memory store events.
 * Init hands the store an implementation of the callback interface. The object kind chosen at
 * creation or duplication is passed to native code as a 32-bit integer.
 */
using System;
using System.Runtime.InteropServices;

namespace Enterprise.ObjectStore
{
    public enum StoreObjectType
    {
        Persistent = 0x00000001,
        Temporary = 0x00000000,
        /// <summary>
        /// All bits set, which as a signed int is -1.
        /// </summary>
        Unknown = unchecked((int)0xFFFFFFFF),
    }
}

namespace Enterprise.ObjectStore.Interop
{
    /// <summary>
    /// These interfaces derive from IUnknown, so the runtime binds each member by its declaration
    /// order in the vtable; adding, removing or reordering members breaks calls into the native
    /// object. The Guid is the interface id used when the object is queried for it.
    /// </summary>
    [ComImport,
     Guid("3127EC9C-5579-45B7-8879-4F7E2905C5AF"),
     InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStoreObject
    {
        Guid Id { get; }

        long Size { get; }

        /// <summary>
        /// The copy is returned through the out parameter; a failing HRESULT surfaces as an
        /// exception rather than as a return value.
        /// </summary>
        void Duplicate([Out, MarshalAs(UnmanagedType.Interface)] out IStoreObject storeObject, [In] StoreObjectType type);

        void MakePersistent();

        void MarkForDeletion();
    }

    [ComImport,
    Guid("6036EE51-DD09-41FA-A69A-61FD64FA686F"),
    InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectStore4Logger
    {
        /// <summary>
        /// The native store calls these methods; strings arrive as BSTRs and are converted to
        /// managed strings.
        /// </summary>
        void FileNotFound(
            [MarshalAs(UnmanagedType.BStr)] String fileName,
            [In] Guid nameSpace);

        void FileAccessError(
            [MarshalAs(UnmanagedType.I4)] Int32 error,
            [MarshalAs(UnmanagedType.BStr)] String operation,
            [MarshalAs(UnmanagedType.BStr)] String fileName,
            [In] Guid nameSpace);

        void FileStoreInitSucceeded(
            [In] Guid nameSpace,
            [MarshalAs(UnmanagedType.BStr)] String folder);

        void FileStoreInitFailed(
            [MarshalAs(UnmanagedType.I4)] Int32 error,
            [In] Guid nameSpace,
            [MarshalAs(UnmanagedType.BStr)] String folder);

        void OutOfDiskSpace(
            [MarshalAs(UnmanagedType.BStr)] String operation,
            [MarshalAs(UnmanagedType.BStr)] String fileName,
            [In] Guid nameSpace);

        void MemoryStoreInitCreated([In] Guid nameSpace);

        void MemoryStoreInitOpened([In] Guid nameSpace);

        void MemoryStoreInitFailed(
            [MarshalAs(UnmanagedType.I4)] Int32 error,
            [In] Guid nameSpace);

        /// <summary>
        /// The size is an unsigned 32-bit count of megabytes; the error is a signed 32-bit code.
        /// </summary>
        void MemoryStoreNotEnoughMemory(
            [MarshalAs(UnmanagedType.U4)] UInt32 sizeInMb,
            [MarshalAs(UnmanagedType.I4)] Int32 error,
            [In] Guid nameSpace);

        void MemoryAccessError([In] Guid nameSpace);
    }

    [ComImport,
    Guid("F4DE5997-8424-4F98-A958-BF93F6F5B258"),
    InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectStore4
    {
        /// <summary>
        /// Sizes are unsigned, and the extension Init casts them from int, so a negative setting
        /// such as -1 arrives as 4294967295; that extension always passes null as the last
        /// argument.
        /// </summary>
        void Init(
                   [MarshalAs(UnmanagedType.BStr)] String storeFolder,
                   [MarshalAs(UnmanagedType.U4)] UInt32 memoryItemSizeKb,
                   [MarshalAs(UnmanagedType.U4)] UInt32 memoryItemsCount,
                   [In] Guid namespaceId,
                   [In] IObjectStore4Logger logger,
                   [MarshalAs(UnmanagedType.IUnknown)] Object nill);

        /// <summary>
        /// The size hint is signed; the extension overloads pass -1 when no hint is given.
        /// </summary>
        void CreateObject([Out, MarshalAs(UnmanagedType.Interface)] out IStoreObject storeObject, [In, MarshalAs(UnmanagedType.I4)] Int32 sizeHint, [In] StoreObjectType type);

        void OpenObject([Out, MarshalAs(UnmanagedType.Interface)] out IStoreObject storeObject, [In] Guid objectId);

        [return: MarshalAs(UnmanagedType.IUnknown)]
        Object EnumObjects([In] StoreObjectType type);
    }
}
