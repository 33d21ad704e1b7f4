/*
 * Gathers static helpers that a managed module uses to drive native records through fields read
 * and written as raw 4-byte integers at fixed offsets. A lock object is created by the first
 * AddLockReference, entered and exited through Monitor on whatever cuv returns, and handed to cuw
 * when the reference count falls back to exactly zero. The two exit-list initializers take such a
 * reference before allocating their 128-byte tables. Most other methods touch the first few fields
 * of list iterators, auto pointers, file-info vectors, module handles and service slots, or turn
 * Win32 and status codes into results or exceptions. Trace-stream helpers edit a flags word at
 * offset 16 and derive a numeric base from it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Enterprise.Pelnelix.Interfaces;

internal partial class Module1
{
    /// <summary>
    /// Wraps bis as a GCHandle through GCHandle.FromIntPtr, boxed as ValueType, so a caller can
    /// recover the managed object behind it. When bis is null the result is null rather than a
    /// default handle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ValueType GetLockHandle()
    {
        ValueType result;
        if (bis != null)
        {
            IntPtr handle = new IntPtr(bis);
            result = GCHandle.FromIntPtr(handle);
        }
        else
        {
            result = null;
        }
        return result;
    }
    [DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value)
    {
        // Clears bis before passing the object to cuu, so GetLockHandle returns null afterwards
        // unless bis is set again.
        bis = null;
        cuu(value);
    }
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        // Initialized means cuv currently yields a non-null object; EnterLock, ExitLock and the
        // Try variants all lock on that same object.
        return cuv() != null;
    }
    [DebuggerStepThrough]
    internal static unsafe void AddLockReference()
    {
        // Only the first reference, made while no object exists, creates the lock object; later
        // calls just raise the count.
        if (!IsLockInitialized())
        {
            object value = new object();
            bis = null;
            cuu(value);
            // The count restarts at zero for a fresh object so the increment below leaves it at 1;
            // e.g. three calls from an uninitialized state leave bit at 3.
            bit = 0;
        }
        bit = bit + 1;
    }
    [DebuggerStepThrough]
    internal static void ReleaseLockReference()
    {
        // Each call undoes one AddLockReference, and cuw runs only when the count equals zero
        // after the decrement. Since the test is equality, a count already at zero goes to -1 and
        // cuw is not called.
        bit = bit - 1;
        if (bit == 0)
        {
            cuw();
        }
    }
    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        // The caller must pair this with ExitLock on the same thread, because Monitor.Exit throws
        // SynchronizationLockException when the thread does not hold the lock. If no object exists
        // yet, Monitor.Enter receives null and throws ArgumentNullException.
        Monitor.Enter(cuv());
    }
    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        Monitor.Exit(cuv());
    }
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        // Unlike EnterLock, this skips locking when no lock object exists. The result tells the
        // caller whether a TryExitLock is owed. Once the object exists it blocks exactly like
        // EnterLock, with no timeout.
        bool result = false;
        if (IsLockInitialized())
        {
            Monitor.Enter(cuv());
            result = true;
        }
        return result;
    }
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool result = false;
        // Mirrors TryEnterLock: exits only when the lock object exists and returns false without
        // touching the monitor otherwise.
        if (IsLockInitialized())
        {
            Monitor.Exit(cuv());
            result = true;
        }
        return result;
    }
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcquireLockReference()
    {
        // The reference is counted before the check, so it is counted even when this returns false
        // and still needs a matching release.
        AddLockReference();
        return IsLockInitialized();
    }
    [DebuggerStepThrough]
    internal static void ReleaseLockReferenceForExit()
    {
        // Same steps as ReleaseLockReference: decrement, then call cuw only when the count is
        // exactly zero.
        bit = bit - 1;
        if (bit == 0)
        {
            cuw();
        }
    }
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        // Allocates the exit table only when the lock reference succeeds; the returned 1 or 0
        // tells the caller which case happened.
        if (AcquireLockReference())
        {
            // Marshal.AllocHGlobal throws OutOfMemoryException instead of returning zero, so no
            // null check follows. The 128 bytes give 32 four-byte slots, matching the 32 stored in
            // bip below.
            IntPtr value = Marshal.AllocHGlobal(128);
            // The stored value is whatever _encode_pointer returns, not the raw block address. bir
            // starts equal to it, so the begin and end markers enclose no entries yet.
            biq = (delegate*<void>*)_encode_pointer(value.ToPointer());
            bir = biq;
            bip = 32U;
            result = 1;
        }
        return result;
    }
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        // Same setup as _initatexit_m for the app-domain list, except that 1 is returned whether
        // or not the reference and allocation happened.
        if (AcquireLockReference())
        {
            IntPtr value = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(value.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32U;
        }
        return 1;
    }
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // Uses the module that defines ThisModule, so tokens resolved through this handle are
        // looked up in that module's metadata.
        return typeof(ThisModule).Module.ModuleHandle;
    }
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        // The incoming pointer value is reinterpreted as a 32-bit method token, resolved to a
        // method handle in this module, and that method's native entry point is returned as a
        // function pointer. ResolveMethodHandle throws when the value is not a valid method token
        // for this module.
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
    }
    internal static unsafe int LoadLibraryModule(ushort* fileName, HINSTANCE__** hModule)
    {
        // LoadLibraryW returns null on failure, and the handle is written to *hModule in either
        // case, so callers see null on error.
        HINSTANCE__* ptr = LoadLibraryW((char*)fileName);
        *hModule = ptr;
        // GetLastError is read directly after the failed call, before anything else can overwrite
        // it, and is converted by bqm. A successful load returns 0.
        return ((ptr != null) ? 0 : bqm(GetLastError()));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsWindowsFileOpen(pelnelix.windows.File* a)
    {
        // Open means the first 4-byte field of the record differs from -1, so a record holding -1
        // there counts as closed.
        return *(int*)a != -1;
    }
    internal static unsafe int OpenFile(pelnelix.File* a, ushort* name, uint accessMode, uint createDisposition, uint flags)
    {
        // Reinterprets the generic file record as the Windows record and forwards every argument
        // to bqs unchanged. SeekFile and SetFileSize below forward the same way to bqt and bqw.
        return bqs((pelnelix.windows.File*)a, name, accessMode, createDisposition, flags);
    }
    internal static unsafe int SeekFile(pelnelix.File* a, uint seekMethod, long distance, ulong* newPos)
    {
        return bqt((pelnelix.windows.File*)a, seekMethod, distance, newPos);
    }
    internal static unsafe int SetFileSize(pelnelix.File* a, ulong size)
    {
        return bqw((pelnelix.windows.File*)a, size);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFileOpen(pelnelix.File* a)
    {
        // Same first-field test as IsWindowsFileOpen, applied to the generic file record.
        return *(int*)a != -1;
    }
    internal static unsafe uint ToSeekMethod(FileStreamImpl* a, uint f)
    {
        // Passes 0, 1 and 2 through unchanged and folds every other value to 0; e.g. f = 2 gives
        // 2, while f = 7 gives 0.
        uint result;
        if (f != 0U)
        {
            if (f != 1U)
            {
                if (f != 2U)
                {
                    result = 0U;
                }
                else
                {
                    result = 2U;
                }
            }
            else
            {
                result = 1U;
            }
        }
        else
        {
            result = 0U;
        }
        return result;
    }
    internal static unsafe pelnelix.IFileFactory* InitFileFactory(pelnelix.IFileFactory* a)
    {
        return a;
    }
    internal static unsafe pelnelix.IMetaInfoProvider* InitMetaInfoProvider(pelnelix.IMetaInfoProvider* a)
    {
        return a;
    }
    internal static unsafe EnterprisePelnelixInterop.CriticalSection* InitCriticalSection(EnterprisePelnelixInterop.CriticalSection* a)
    {
        // InitializeCriticalSection must run before the section is entered anywhere. The caller's
        // memory is initialized in place and returned for chaining.
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)a);
        return a;
    }
    internal static unsafe cytazo.ICytazoMembershipCheck* InitCytazoMembershipCheck(cytazo.ICytazoMembershipCheck* a)
    {
        return a;
    }
    internal static unsafe pelnelix.IServiceLocator* InitServiceLocator(pelnelix.IServiceLocator* a)
    {
        return a;
    }
    /// <summary>
    /// Zeroes the first 4-byte field, the same field IsModuleLoaded tests, so a freshly initialized
    /// module reads as not loaded.
    /// </summary>
    internal static unsafe pelnelix.Module* InitModule(pelnelix.Module* a)
    {
        *(int*)a = 0;
        return a;
    }
    internal static unsafe pelnelix.windows.Module* InitWindowsModule(pelnelix.windows.Module* a)
    {
        *(int*)a = 0;
        return a;
    }
    internal static unsafe void DestroyString(pelnelix.types.WideString* a)
    {
        bue((pelnelix.types.String*)a);
    }
    internal static unsafe pelnelix.ITracer* GetTracer(EnterprisePelnelixInterop.EsmBasedServiceLocator* a)
    {
        // The tracer sits 12 bytes into the locator record, so the result is an address inside a,
        // not a separate allocation.
        return (pelnelix.ITracer*)((byte*)a + 12);
    }
    /// <summary>
    /// Zeroes the first field, which GetEsmServicePtr reads by value and GetEsmServiceLocator
    /// exposes by address, so the module starts with no service pointer.
    /// </summary>
    internal static unsafe pelnelix.EsmModule* InitEsmModule(pelnelix.EsmModule* a)
    {
        *(int*)a = 0;
        return a;
    }
    internal static unsafe pelnelix.EsmModule.EsmServicePtr* GetEsmServicePtr(pelnelix.EsmModule* a)
    {
        // Reads the pointer value stored in the first field, whereas GetEsmServiceLocator returns
        // the address of that field. The Const variant below performs the same read.
        return (pelnelix.EsmModule.EsmServicePtr*)(*(int*)a);
    }
    internal static unsafe pelnelix.IServiceLocator** GetEsmServiceLocator(pelnelix.EsmModule* a)
    {
        // Returns the field's address so a caller can write a new interface pointer into the
        // module.
        return (pelnelix.IServiceLocator**)a;
    }
    internal static unsafe pelnelix.EsmModule.EsmServicePtr* GetEsmServicePtrConst(pelnelix.EsmModule* a)
    {
        return (pelnelix.EsmModule.EsmServicePtr*)(*(int*)a);
    }
    internal static unsafe pelnelix.ServiceLocatorModule* InitServiceLocatorModule(pelnelix.ServiceLocatorModule* a, pelnelix.IServiceLocator* pLocator)
    {
        return a;
    }
    /// <summary>
    /// Clears the first field, the slot that GetShutdownService exposes by address and
    /// GetShutdownServicePtr reads by value.
    /// </summary>
    internal static unsafe pelnelix.ShutdownModule* InitShutdownModule(pelnelix.ShutdownModule* a)
    {
        *(int*)a = 0;
        return a;
    }
    internal static unsafe pelnelix.IShutdown** GetShutdownService(pelnelix.ShutdownModule* a)
    {
        return (pelnelix.IShutdown**)a;
    }
    internal static unsafe pelnelix.ShutdownModule.ShutdownServicePtr* GetShutdownServicePtr(pelnelix.ShutdownModule* a)
    {
        return (pelnelix.ShutdownModule.ShutdownServicePtr*)(*(int*)a);
    }
    /// <summary>
    /// Clears the first field, the slot that GetObjectFactory exposes by address and
    /// GetObjectFactoryPtr reads by value.
    /// </summary>
    internal static unsafe pelnelix.PelnelixModule* InitPelnelixModule(pelnelix.PelnelixModule* a)
    {
        *(int*)a = 0;
        return a;
    }
    internal static unsafe pelnelix.IFactory** GetObjectFactory(pelnelix.PelnelixModule* a)
    {
        return (pelnelix.IFactory**)a;
    }
    internal static unsafe pelnelix.PelnelixModule.ObjectFactoryPtr* GetObjectFactoryPtr(pelnelix.PelnelixModule* a)
    {
        return (pelnelix.PelnelixModule.ObjectFactoryPtr*)(*(int*)a);
    }
    internal static unsafe updater.FileInfo* GetLastFileInfo(pelnelix.types.FileInfoVector* a)
    {
        // The field at offset 4 is read as the end of the element storage, and the method steps
        // back one 112-byte element. For example, a start of 1000 with two elements gives an end
        // of 1224 and a result of 1112. The vector must hold at least one element, since nothing
        // is checked here.
        return (updater.FileInfo*)(*(int*)((byte*)a + 4) - 112);
    }
    /// <summary>
    /// Offset 0 of the iterator receives the list's first field, which IteratorEquals and
    /// IteratorNotEquals compare between iterators. Offset 4 receives the node pointer held at list
    /// offset 20.
    /// </summary>
    internal static unsafe std.StringList.iterator* GetListBegin(std.StringList* a, std.StringList.iterator* b)
    {
        *(int*)((byte*)b + 4) = *(int*)((byte*)a + 20);
        *(int*)b = *(int*)a;
        return b;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(std.StringList.iterator* a, std.StringList.iterator* _Right)
    {
        // Both iterators must carry the same non-zero value at offset 0; otherwise
        // _invalid_parameter_noinfo is called. If that call returns, the node pointers at offset 4
        // are still compared.
        uint num = (uint)(*(int*)a);
        bool result;
        if (num == 0U || *(int*)_Right != (int)num)
        {
            _invalid_parameter_noinfo();
            result = (*(int*)((byte*)a + 4) != *(int*)((byte*)_Right + 4));
        }
        else
        {
            result = (*(int*)((byte*)a + 4) != *(int*)((byte*)_Right + 4));
        }
        return result;
    }
    /// <summary>
    /// Zeroes the first field, which GetRegistrationItemPtr reads as a pointer and
    /// GetServiceManager exposes by address.
    /// </summary>
    internal static unsafe pelnelix.Registrator* InitRegistrator(pelnelix.Registrator* a)
    {
        *(int*)a = 0;
        return a;
    }
    internal static unsafe pelnelix.Registrator.RegistrationItemPtr* GetRegistrationItemPtr(pelnelix.Registrator* a)
    {
        // Reads the value stored in the first field as a pointer; GetServiceManager returns the
        // field's address instead.
        return (pelnelix.Registrator.RegistrationItemPtr*)(*(int*)a);
    }
    internal static unsafe esm.IServiceManager** GetServiceManager(pelnelix.Registrator* a)
    {
        return (esm.IServiceManager**)a;
    }
    internal static unsafe pelnelix.Registrator.RegistrationItemPtr* GetRegistrationItemPtrConst(pelnelix.Registrator* a)
    {
        return (pelnelix.Registrator.RegistrationItemPtr*)(*(int*)a);
    }
    internal static unsafe int LoadModule(pelnelix.Module* a, ushort* fileName)
    {
        // Loads and maps errors the same way as LoadLibraryModule, but stores the handle in the
        // module's first field only on success. A failed load leaves the previous value in place.
        HINSTANCE__* ptr = LoadLibraryW((char*)fileName);
        int num = ((ptr != null) ? 0 : bqm(GetLastError()));
        if (num == 0)
        {
            *(int*)a = (int)((void*)ptr);
        }
        return num;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsModuleLoaded(pelnelix.Module* a)
    {
        // Loaded means a non-zero handle in the first field, which InitModule clears and
        // LoadModule sets.
        return *(int*)a != 0;
    }
    /// <summary>
    /// Stores the handle as a 4-byte integer in the first field, the same field SetModuleHandle
    /// writes and GetModuleHandleValue reads.
    /// </summary>
    internal static unsafe pelnelix.detail.ModuleHandle* InitModuleHandle(pelnelix.detail.ModuleHandle* a, HINSTANCE__* h)
    {
        *(int*)a = (int)((void*)h);
        return a;
    }
    internal static unsafe ushort* GetStringData(pelnelix.types.WideString* a)
    {
        // Returns the buffer pointer from the first field only when the byte at offset 32 is zero;
        // any non-zero byte there yields null.
        return (ushort*)((*(byte*)((byte*)a + 32) == 0) ? ((void*)(*(int*)a)) : null);
    }
    internal static unsafe void DestroyServiceLocatorPtr(std.ServiceLocatorAutoPtr* a)
    {
        // Frees the 4-byte block that the matching Init helper allocated and stored in the first
        // field. The string-list and auto-pointer destroyers below do the same for their own
        // types.
        delete(*(int*)a);
    }
    internal static unsafe void DestroyShutdownPtr(std.ShutdownAutoPtr* a)
    {
        delete(*(int*)a);
    }
    internal static unsafe void DestroyStringListBase(std.StringListBase* a)
    {
        delete(*(int*)a);
    }
    internal static unsafe pelnelix.ShutdownModule.ShutdownServicePtr* GetShutdownServicePtrConst(pelnelix.ShutdownModule* a)
    {
        return (pelnelix.ShutdownModule.ShutdownServicePtr*)(*(int*)a);
    }
    internal static unsafe pelnelix.PelnelixModule.ObjectFactoryPtr* GetObjectFactoryPtrConst(pelnelix.PelnelixModule* a)
    {
        return (pelnelix.PelnelixModule.ObjectFactoryPtr*)(*(int*)a);
    }
    internal static unsafe std.StringAllocator* InitStringAllocator(std.StringAllocator* a)
    {
        return a;
    }
    internal static unsafe std.AuxContainer* InitAuxContainer(std.AuxContainer* a)
    {
        return a;
    }
    internal static unsafe std.StringListBase._Node** GetNextNodeRef(std.StringListBase._Node* _Pnode)
    {
        // Returns the link at offset 0 by address; GetPrevNodeRef uses offset 4, and the string
        // value begins at offset 8.
        return (std.StringListBase._Node**)_Pnode;
    }
    internal static unsafe pelnelix.types.String* GetNodeValue(std.StringListBase._Node* _Pnode)
    {
        return (pelnelix.types.String*)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Const overload that performs the same two copies as the mutable GetListBegin.
    /// </summary>
    internal static unsafe std.StringList.const_iterator* GetListBegin(std.StringList* a, std.StringList.const_iterator* b)
    {
        *(int*)((byte*)b + 4) = *(int*)((byte*)a + 20);
        *(int*)b = *(int*)a;
        return b;
    }
    internal static unsafe void DestroyList(std.StringList* a)
    {
        // dab runs first, while the node at offset 20 is still valid. That node is then freed and
        // the field zeroed, so the list no longer refers to freed memory.
        dab(a);
        delete(*(int*)((byte*)a + 20));
        *(int*)((byte*)a + 20) = 0;
    }
    internal static unsafe std.ServiceLocatorAutoPtr* InitServiceLocatorAutoPtr(std.ServiceLocatorAutoPtr* a, std.AuxContainerAllocator* _Al)
    {
        // Allocates a 4-byte proxy block, stores a back pointer to a inside it, and then stores
        // the proxy's address in a's first field. If @new returns null, that field is set to null.
        void* ptr = @new(4U);
        std._Aux_cont* result = null;
        std._Aux_cont* ptr3 = (std._Aux_cont*)ptr;
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = (int)a;
                result = (std._Aux_cont*)ptr;
            }
            // flag becomes true only when the try body completes, so the finally block frees the
            // proxy only if an exception escaped before this point.
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr3, ptr);
            }
        }
        *(int*)a = (int)((void*)result);
        return a;
    }
    internal static unsafe void DestroyStringListAutoPtr(std.StringListAutoPtr* a)
    {
        delete(*(int*)a);
    }
    internal static unsafe std.AuxContainerAllocator* InitAuxContainerAllocator(std.AuxContainerAllocator* a)
    {
        return a;
    }
    [SpecialName]
    internal static unsafe std.AuxContainerAllocator* InitAuxContainerAllocator(std.AuxContainerAllocator* a, std.AuxContainerAllocator* b)
    {
        return a;
    }
    /// <summary>
    /// Sets offset 4 to the given node and then copies the list's first field into offset 0. A null
    /// list is reported through _invalid_parameter_noinfo before that copy.
    /// </summary>
    internal static unsafe std.StringList.iterator* InitIterator(std.StringList.iterator* a, std.StringListBase._Node* _Pnode, std.StringList* _Plist)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = (int)((void*)_Pnode);
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)a = *(int*)_Plist;
        return a;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.StringList.iterator* a, std.StringList.iterator* _Right)
    {
        // Validates the same way as IteratorNotEquals with the comparison inverted; e.g. two
        // iterators from one list at the same node give true.
        uint num = (uint)(*(int*)a);
        bool result;
        if (num == 0U || *(int*)_Right != (int)num)
        {
            _invalid_parameter_noinfo();
            result = (*(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4));
        }
        else
        {
            result = (*(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4));
        }
        return result;
    }
    /// <summary>
    /// Has no body, so destroying this scope record releases nothing here; the other Scope
    /// destroyers below are likewise empty.
    /// </summary>
    internal static unsafe void DestroyEsmModuleScope(pelnelix.EsmModuleScope* a)
    {
    }
    internal static unsafe void DestroyRegistratorScope(pelnelix.RegistratorScope* a)
    {
    }
    internal static unsafe void DestroyServiceLocatorScope(pelnelix.ServiceLocatorScope* a)
    {
    }
    internal static unsafe void DestroyShutdownScope(pelnelix.ShutdownScope* a)
    {
    }
    internal static unsafe void DestroyPelnelixModuleScope(pelnelix.PelnelixModuleScope* a)
    {
    }
    internal static unsafe void DestroyWindowsModuleScope(pelnelix.WindowsModuleScope* a)
    {
    }
    internal static unsafe void DestroyModuleScope(pelnelix.ModuleScope* a)
    {
    }
    internal static unsafe int LoadWindowsModule(pelnelix.windows.Module* a, ushort* fileName)
    {
        // Windows-module counterpart of LoadModule, with the same loading, error mapping and
        // store-on-success behavior.
        HINSTANCE__* ptr = LoadLibraryW((char*)fileName);
        int num = ((ptr != null) ? 0 : bqm(GetLastError()));
        if (num == 0)
        {
            *(int*)a = (int)((void*)ptr);
        }
        return num;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsWindowsModuleLoaded(pelnelix.windows.Module* a)
    {
        return *(int*)a != 0;
    }
    /// <summary>
    /// Zeroes the first field so the item starts holding no pointer; InitRegistrationItemImpl below
    /// does the same.
    /// </summary>
    internal static unsafe std.RegistrationItem* InitRegistrationItem(std.RegistrationItem* a)
    {
        *(int*)a = 0;
        return a;
    }
    internal static unsafe std.RegistrationItemImpl* InitRegistrationItemImpl(std.RegistrationItemImpl* a)
    {
        *(int*)a = 0;
        return a;
    }
    internal static unsafe int GetFileInfoWrapStatus(pelnelix.FileInfoWrap* a)
    {
        // Returns 0 for every record without reading it.
        return 0;
    }
    internal static unsafe std.StringListBase._Node** GetPrevNodeRef(std.StringListBase._Node* _Pnode)
    {
        return (std.StringListBase._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.ShutdownAutoPtr* InitShutdownAutoPtr(std.ShutdownAutoPtr* a, std.AuxContainerAllocator* _Al)
    {
        void* ptr = @new(4U);
        std._Aux_cont* result = null;
        std._Aux_cont* ptr3 = (std._Aux_cont*)ptr;
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = (int)a;
                result = (std._Aux_cont*)ptr;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr3, ptr);
            }
        }
        *(int*)a = (int)((void*)result);
        return a;
    }
    internal static unsafe void DeallocateNode(std.NodeAllocator* a, std.StringListBase._Node* _Ptr, uint __unnamed001)
    {
        // Frees the node memory only; the string at offset 8 is destroyed separately by
        // DestroyNodeValue or DestroyNode.
        delete((void*)_Ptr);
    }
    internal static unsafe void ConstructNodePtr(std.NodePtrAllocator* a, std.StringListBase._Node** _Ptr, std.StringListBase._Node** _Val)
    {
        // Copies the node pointer only when the destination slot is non-null, so a null slot makes
        // the call do nothing. The other Construct helpers below follow the same rule.
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }
    internal static unsafe void DestroyNodePtr(std.NodePtrAllocator* a, std.StringListBase._Node** _Ptr)
    {
    }
    internal static unsafe std.StringListBase._Node* GetIteratorNode(std.StringList.iterator* a)
    {
        // Reads the node pointer at offset 4 that InitIterator and GetListBegin store.
        return (std.StringListBase._Node*)(*(int*)((byte*)a + 4));
    }
    internal static unsafe void SetModuleHandle(pelnelix.detail.ModuleHandle* a, HINSTANCE__* h)
    {
        *(int*)a = (int)((void*)h);
    }
    internal static unsafe std.StringList.const_iterator* InitConstIterator(std.StringList.const_iterator* a, std.StringListBase._Node* _Pnode, std.StringList* _Plist)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = (int)((void*)_Pnode);
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)a = *(int*)_Plist;
        return a;
    }
    internal static unsafe uint GetListMaxSize(std.StringList* a)
    {
        // Returns a fixed bound that does not depend on the list's contents; GetAllocatorMaxSize
        // returns the same constant.
        return 134217727U;
    }
    internal static unsafe std.StringListBase* InitStringListBase(std.StringListBase* a, std.AuxContainerAllocator* _Al)
    {
        // Uses the same proxy allocation and failure cleanup as InitServiceLocatorAutoPtr, here
        // installed in the list base's first field.
        void* ptr = @new(4U);
        std._Aux_cont* result = null;
        std._Aux_cont* ptr3 = (std._Aux_cont*)ptr;
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = (int)((void*)a);
                result = (std._Aux_cont*)ptr;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr3, ptr);
            }
        }
        *(int*)a = (int)((void*)result);
        return a;
    }
    internal static unsafe void ConstructString(std.AuxContainerAllocator* a, pelnelix.types.String* _Ptr, pelnelix.types.String* _Val)
    {
        // Passes construction of the string at _Ptr from _Val to dbw.
        dbw(_Ptr, _Val);
    }
    internal static unsafe void DestroyNodeValue(std.NodeAllocator* a, std.StringListBase._Node* _Ptr)
    {
        // Destroys the string at node offset 8 without freeing the node; DeallocateNode releases
        // the memory afterwards.
        bue((pelnelix.types.String*)((byte*)_Ptr + 8));
    }
    internal static unsafe std.ConstIteratorList* InitConstIteratorList(std.ConstIteratorList* a, std.const_iterator* _Parg, std.StringAllocator* _Al)
    {
        std.const_iterator value = *_Parg;
        // Uses the same proxy pattern as the other holders: the proxy points back to a, and a's
        // first field points to the proxy.
        void* ptr = @new(4U);
        std._Aux_cont* result = null;
        std._Aux_cont* ptr3 = (std._Aux_cont*)ptr;
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = (int)a;
                result = (std._Aux_cont*)ptr;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr3, ptr);
            }
        }
        *(int*)a = (int)((void*)result);
        return a;
    }
    internal static unsafe void ConstructConstIteratorNode(std.ConstIteratorNodeAllocator* a, std.ConstIteratorList._Node** _Ptr, std.ConstIteratorList._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }
    internal static unsafe std.IteratorList* InitIteratorList(std.IteratorList* a, std.iterator* _Parg, std.AuxContainer* _Al)
    {
        std.iterator value = *_Parg;
        void* ptr = @new(4U);
        std._Aux_cont* result = null;
        std._Aux_cont* ptr3 = (std._Aux_cont*)ptr;
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = (int)a;
                result = (std._Aux_cont*)ptr;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr3, ptr);
            }
        }
        *(int*)a = (int)((void*)result);
        return a;
    }
    internal static unsafe void ConstructIteratorNode(std.IteratorNodeAllocator* a, std.IteratorList._Node** _Ptr, std.IteratorList._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }
    internal static unsafe std.StringListAutoPtr* InitStringListAutoPtr(std.StringListAutoPtr* a, std.AuxContainerAllocator* _Al)
    {
        void* ptr = @new(4U);
        std._Aux_cont* result = null;
        std._Aux_cont* ptr3 = (std._Aux_cont*)ptr;
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = (int)a;
                result = (std._Aux_cont*)ptr;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr3, ptr);
            }
        }
        *(int*)a = (int)((void*)result);
        return a;
    }
    internal static unsafe uint GetAllocatorMaxSize(std.AuxContainerAllocator* a)
    {
        return 134217727U;
    }
    internal static unsafe std.ConstIteratorHolder* InitConstIteratorHolder(std.ConstIteratorHolder* a, std.const_iterator _Parg, std.StringAllocator* _Al)
    {
        void* ptr = @new(4U);
        std._Aux_cont* result = null;
        std._Aux_cont* ptr3 = (std._Aux_cont*)ptr;
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = (int)a;
                result = (std._Aux_cont*)ptr;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr3, ptr);
            }
        }
        *(int*)a = (int)((void*)result);
        return a;
    }
    internal static unsafe std.IteratorHolder* InitIteratorHolder(std.IteratorHolder* a, std.iterator _Parg, std.AuxContainer* _Al)
    {
        void* ptr = @new(4U);
        std._Aux_cont* result = null;
        std._Aux_cont* ptr3 = (std._Aux_cont*)ptr;
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = (int)a;
                result = (std._Aux_cont*)ptr;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr3, ptr);
            }
        }
        *(int*)a = (int)((void*)result);
        return a;
    }
    internal static unsafe std.ContainerBaseAuxHolder* InitContainerBaseAuxHolder(std.ContainerBaseAuxHolder* a, std.StringAllocator* _Al)
    {
        void* ptr = @new(4U);
        std._Aux_cont* result = null;
        std._Aux_cont* ptr3 = (std._Aux_cont*)ptr;
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = (int)a;
                result = (std._Aux_cont*)ptr;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr3, ptr);
            }
        }
        *(int*)a = (int)((void*)result);
        return a;
    }
    internal static unsafe std.AuxContainerHolder* InitAuxContainerHolder(std.AuxContainerHolder* a, std.AuxContainer* _Al)
    {
        void* ptr = @new(4U);
        std._Aux_cont* result = null;
        std._Aux_cont* ptr3 = (std._Aux_cont*)ptr;
        bool flag = false;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = (int)a;
                result = (std._Aux_cont*)ptr;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)ptr3, ptr);
            }
        }
        *(int*)a = (int)((void*)result);
        return a;
    }
    internal static unsafe int GetObjectFactoryFromLocator(pelnelix.IServiceLocator* sl, pelnelix.IFactory** instance)
    {
        // ckj fills *instance and returns a status code, which is normalized below.
        int num = ckj(sl, instance);
        int result;
        // Casting the int to ulong sign-extends it, so this test is simply num >= 0. For example,
        // a status of 1 becomes success 0, while a negative code zeroes *instance and is returned
        // unchanged.
        if ((ulong)num < 2147483648UL)
        {
            result = 0;
        }
        else
        {
            *(int*)instance = 0;
            result = num;
        }
        return result;
    }
    internal static unsafe void CheckDescriptor(pelnelix.SerObjDescriptor* condition, sbyte* message)
    {
        if (condition == null)
        {
            // new string(sbyte*) reads the message as a null-terminated byte string. The check
            // compares only against null.
            throw new ArgumentException(new string(message));
        }
    }
    internal static unsafe void CheckDescriptorRef(pelnelix.SerObjDescriptor** condition, sbyte* message)
    {
        // Tests the pointer-to-pointer itself, not the descriptor it points to.
        if (condition == null)
        {
            throw new ArgumentException(new string(message));
        }
    }
    internal static unsafe void CheckTracer(IPelnelixTracer condition, sbyte* message)
    {
        // Throws the same ArgumentException as CheckDescriptor when the tracer reference is null;
        // CheckEnvironment and CheckEsmConfiguration below do the same for their types.
        if (condition == null)
        {
            throw new ArgumentException(new string(message));
        }
    }
    internal static unsafe void CheckEnvironment(IPelnelixEnvironment condition, sbyte* message)
    {
        if (condition == null)
        {
            throw new ArgumentException(new string(message));
        }
    }
    internal static unsafe void CheckEsmConfiguration(EsmConfiguration condition, sbyte* message)
    {
        if (condition == null)
        {
            throw new ArgumentException(new string(message));
        }
    }
    internal static unsafe std.NodePtrAllocator* InitNodePtrAllocator(std.NodePtrAllocator* a, std.AuxContainerAllocator* b)
    {
        return a;
    }
    internal static unsafe void ConstructNodeRef(std.StringListBase._Node** _Ptr, std.StringListBase._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }
    internal static unsafe void DestroyNodeRef(std.StringListBase._Node** _Ptr)
    {
    }
    internal static unsafe std.ConstIteratorNodeAllocator* InitConstIteratorNodeAllocator(std.ConstIteratorNodeAllocator* a, std.StringAllocator* b)
    {
        return a;
    }
    internal static unsafe std.IteratorNodeAllocator* InitIteratorNodeAllocator(std.IteratorNodeAllocator* a, std.AuxContainer* b)
    {
        return a;
    }
    internal static unsafe std.NodeAllocator* InitNodeAllocator(std.NodeAllocator* a, std.AuxContainerAllocator* b)
    {
        return a;
    }
    internal static unsafe void DestroyNode(std.StringListBase._Node* _Ptr)
    {
        bue((pelnelix.types.String*)((byte*)_Ptr + 8));
    }
    internal static unsafe std.StringAllocatorRebind* InitStringAllocatorRebind(std.StringAllocatorRebind* a, std.StringAllocator* b)
    {
        return a;
    }
    internal static unsafe void ConstructConstIteratorNodeRef(std.ConstIteratorList._Node** _Ptr, std.ConstIteratorList._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }
    internal static unsafe std.AuxContainerRebind* InitAuxContainerRebind(std.AuxContainerRebind* a, std.AuxContainer* b)
    {
        return a;
    }
    internal static unsafe void ConstructIteratorNodeRef(std.IteratorList._Node** _Ptr, std.IteratorList._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }
    internal static unsafe std.RebindAllocator* InitRebindFromAuxAllocator(std.RebindAllocator* a, std.AuxContainerAllocator* b)
    {
        return a;
    }
    internal static unsafe std.RebindAllocator* InitRebindFromStringAllocator(std.RebindAllocator* a, std.StringAllocator* b)
    {
        return a;
    }
    internal static unsafe std.RebindAllocator* InitRebindFromAuxContainer(std.RebindAllocator* a, std.AuxContainer* b)
    {
        return a;
    }
    internal static unsafe void* DeleteNode(std.StringListBase._Node* a, uint b)
    {
        // The string at offset 8 is always destroyed, and bit 0 of b decides whether the node
        // memory is also freed. For example, b = 1 frees it and b = 0 leaves it allocated.
        bue((pelnelix.types.String*)((byte*)a + 8));
        if ((b & 1U) != 0U)
        {
            delete((void*)a);
        }
        return (void*)a;
    }
    internal static unsafe void DestroyNodeContents(std.StringListBase._Node* a)
    {
        bue((pelnelix.types.String*)((byte*)a + 8));
    }
    internal static unsafe void InsertFileInfos(pelnelix.types.FileInfoVector* a, pelnelix.vector_detail.ValueInserter* inserter, uint n)
    {
        // Offset 4 holds the end of the used storage and offset 8 the end of the capacity, both as
        // byte addresses; each element takes 112 bytes.
        uint num = (uint)(*(int*)((byte*)a + 4));
        // unchecked keeps the multiplication from throwing, so a very large n wraps modulo 2^32.
        uint num2 = unchecked(n * 112U);
        // Elements are appended in place only when the spare capacity covers all n of them. For
        // example, n = 3 needs 336 bytes, so 400 spare bytes fit and the end advances by 336.
        // Fewer spare bytes send the work to dco instead.
        if ((uint)(*(int*)((byte*)a + 8) - (int)num) >= num2)
        {
            cnv(inserter, num, n);
            *(int*)((byte*)a + 4) = *(int*)((byte*)a + 4) + (int)num2;
        }
        else
        {
            dco(a, inserter, n);
        }
    }
    internal static unsafe HINSTANCE__* GetModuleHandleValue(pelnelix.detail.ModuleHandle* a)
    {
        // Reads back the handle value that InitModuleHandle or SetModuleHandle stored.
        return (HINSTANCE__*)(*(int*)a);
    }
    internal static unsafe updater.FileInfo* GetFileInfoAt(pelnelix.types.FileInfoVector* a, uint n)
    {
        // Element n lies n × 112 bytes past the start held in the first field; e.g. n = 2 gives
        // start + 224. No bounds check is made.
        return (updater.FileInfo*)((int)unchecked(n * 112U) + *(int*)a);
    }
    internal static unsafe ushort* ToWideChars(IntPtr intPtr)
    {
        // Reinterprets the address as UTF-16 characters without copying or taking ownership.
        return (ushort*)intPtr.ToPointer();
    }
    internal static unsafe ushort* StringToHGlobalShim(string @string, ushort __unnamed001)
    {
        // Marshal.StringToHGlobalUni copies the string as UTF-16 into unmanaged memory that the
        // caller must release with Marshal.FreeHGlobal. A null string yields a null pointer.
        return (ushort*)Marshal.StringToHGlobalUni(@string).ToPointer();
    }
    /// <summary>
    /// Stores the container pointer in the first field, the same back-pointer layout that the
    /// proxy-allocating Init helpers write by hand.
    /// </summary>
    internal static unsafe std._Aux_cont* InitAuxCont(std._Aux_cont* a, std._Container_base_aux* _Pcont)
    {
        *(int*)a = (int)((void*)_Pcont);
        return a;
    }
    internal static unsafe std._Container_base_aux* InitContainerBaseAux(std._Container_base_aux* a)
    {
        return a;
    }
    internal static unsafe pelnelix.NoServiceStrategy* InitNoServiceStrategy(pelnelix.NoServiceStrategy* a, pelnelix.IServiceLocator* b)
    {
        return a;
    }
    internal static unsafe pelnelix.ObjectFactoryAutoRelease.ReleaseRef* GetObjectFactoryRelease(pelnelix.ObjectFactoryAutoRelease* a)
    {
        // Reads the interface pointer held in the first field; GetObjectFactoryRef returns that
        // field's address instead.
        return (pelnelix.ObjectFactoryAutoRelease.ReleaseRef*)(*(int*)a);
    }
    internal static unsafe pelnelix.ObjectFactoryAutoRelease.ReleaseRef* GetObjectFactoryReleaseConst(pelnelix.ObjectFactoryAutoRelease* a)
    {
        return (pelnelix.ObjectFactoryAutoRelease.ReleaseRef*)(*(int*)a);
    }
    internal static unsafe pelnelix.IObjectFactory** GetObjectFactoryRef(pelnelix.ObjectFactoryAutoRelease* a)
    {
        return (pelnelix.IObjectFactory**)a;
    }
    /// <summary>
    /// Zeroes the held pointer so the wrapper starts empty.
    /// </summary>
    internal static unsafe pelnelix.ObjectFactoryAutoRelease* InitObjectFactoryAutoRelease(pelnelix.ObjectFactoryAutoRelease* a)
    {
        *(int*)a = 0;
        return a;
    }
    internal static unsafe void check_succeeded_pelnelix(int pelnelixErrorCode, sbyte* message)
    {
        // Negative codes, which are at least 2^31 after the sign-extending cast, raise
        // PelnelixException with the code reinterpreted as uint. Zero and positive codes pass
        // without an exception.
        if ((ulong)pelnelixErrorCode >= 2147483648UL)
        {
            throw new PelnelixException(new string(message), (uint)pelnelixErrorCode);
        }
    }
    internal static unsafe std.ios_base* Oct(std.ios_base* _Iosbase)
    {
        // Sets 1024 within the 3584 field. GetBase reads 1024 under that mask as base 8, and reads
        // Dec's 512 as base 10.
        dev(_Iosbase, 1024, 3584);
        return _Iosbase;
    }
    internal static unsafe std.ios_base* Dec(std.ios_base* _Iosbase)
    {
        dev(_Iosbase, 512, 3584);
        return _Iosbase;
    }
    internal static unsafe std.ios_base* ShowBase(std.ios_base* _Iosbase)
    {
        // Calls the two-argument dev with 8 and no mask, so the other bits are not cleared by this
        // call.
        dev(_Iosbase, 8);
        return _Iosbase;
    }
    internal static unsafe uint SetFlags(pelnelix.detail.TraceStream* a, uint flag)
    {
        // Offset 16 holds the flags word. The old value is returned so the caller can restore it.
        uint num = (uint)(*(int*)((byte*)a + 16));
        uint result = num;
        *(int*)((byte*)a + 16) = (int)(num | flag);
        return result;
    }
    internal static unsafe std.ios_base* Left(std.ios_base* _Iosbase)
    {
        // Left, Right and Internal share the 448 mask and set 64, 128 or 256 within it, so each
        // one replaces the others.
        dev(_Iosbase, 64, 448);
        return _Iosbase;
    }
    internal static unsafe std.ios_base* Right(std.ios_base* _Iosbase)
    {
        dev(_Iosbase, 128, 448);
        return _Iosbase;
    }
    internal static unsafe std.ios_base* Internal(std.ios_base* _Iosbase)
    {
        dev(_Iosbase, 256, 448);
        return _Iosbase;
    }
    internal static unsafe std.ios_base* Scientific(std.ios_base* _Iosbase)
    {
        // Scientific and Fixed set 8192 or 4096 inside the shared 12288 mask, so one replaces the
        // other.
        dev(_Iosbase, 8192, 12288);
        return _Iosbase;
    }
    internal static unsafe std.ios_base* Fixed(std.ios_base* _Iosbase)
    {
        dev(_Iosbase, 4096, 12288);
        return _Iosbase;
    }
    internal static unsafe uint SetFlags(pelnelix.detail.TraceStream* a, uint flag, uint mask)
    {
        // Bits inside the mask are replaced and bits outside it are kept. For example, old 1032
        // with flag 2048 and mask 3584 keeps 8, adds 2048 and stores 2056, while 1032 is returned.
        uint num = (uint)(*(int*)((byte*)a + 16));
        uint result = num;
        *(int*)((byte*)a + 16) = ((int)(~mask) & (int)num) | (int)(flag & mask);
        return result;
    }
    internal static unsafe uint GetBase(pelnelix.detail.TraceStream* a)
    {
        // Only the 3584 bits are considered: 1024 gives 8, 2048 gives 16, and any other
        // combination, including 0 or 3584, gives 10. For example, flags 2056 give 16.
        uint num = (uint)(*(int*)((byte*)a + 16) & 3584);
        uint result;
        if (num != 1024U)
        {
            if (num == 2048U)
            {
                result = 16U;
            }
            else
            {
                result = 10U;
            }
        }
        else
        {
            result = 8U;
        }
        return result;
    }
    internal static unsafe void WriteUnsigned(pelnelix.detail.TraceStream* os, uint value)
    {
        // Repeats GetBase's mapping inline, then passes the value and the chosen base to ddi with
        // zero for its last two arguments.
        uint n = (uint)(*(int*)((byte*)os + 16) & 3584);
        uint num;
        if (n != 1024U)
        {
            if (n == 2048U)
            {
                num = 16U;
            }
            else
            {
                num = 10U;
            }
        }
        else
        {
            num = 8U;
        }
        ddi(os, value, num, 0, 0U);
    }
    internal static unsafe pelnelix.detail.TraceStream* WriteUInt(pelnelix.detail.TraceStream* os, uint n)
    {
        // Chooses the base the same way as WriteUnsigned and returns os so calls can be chained.
        uint n2 = (uint)(*(int*)((byte*)os + 16) & 3584);
        uint num;
        if (n2 != 1024U)
        {
            if (n2 == 2048U)
            {
                num = 16U;
            }
            else
            {
                num = 10U;
            }
        }
        else
        {
            num = 8U;
        }
        ddi(os, n, num, 0, 0U);
        return os;
    }
    internal static unsafe pelnelix.detail.TraceStream* WriteULong(pelnelix.detail.TraceStream* os, uint n)
    {
        // Takes a uint like WriteUInt and follows the same path to ddi.
        uint n2 = (uint)(*(int*)((byte*)os + 16) & 3584);
        uint num;
        if (n2 != 1024U)
        {
            if (n2 == 2048U)
            {
                num = 16U;
            }
            else
            {
                num = 10U;
            }
        }
        else
        {
            num = 8U;
        }
        ddi(os, n, num, 0, 0U);
        return os;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringEmpty(pelnelix.types.String* a)
    {
        // Empty means the 4-byte field at offset 4 is zero.
        return *(int*)((byte*)a + 4) == 0;
    }
}
