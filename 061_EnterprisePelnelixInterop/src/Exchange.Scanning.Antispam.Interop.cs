/*
 * Static helpers that let managed code drive a native engine. Shared static fields track module
 * load and exit state, and a GC handle slot holds the message used if loading fails. A counted
 * lock object, at-exit lists and a facet list freed at module exit are also kept here. Many
 * methods read or write native structs at fixed byte offsets, so callers must pass pointers to the
 * layout each method expects. Native result codes with the sign bit set become managed exceptions,
 * and trace text is padded for width and alignment before it is copied into reserved buffer space.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using Enterprise.Pelnelix.Interfaces;
using Exchange.Scanning.Antispam.Interfaces;
using kas_engine;
using Native;
using Native.types;
using Native.trace_impl;
using Native.detail;
using RuntimeSupport;
using std;
using std.tr1;

internal partial class Module1
{
    /// <summary>
    /// Returns true whenever a DLL-main reason has been recorded, that is, whenever the field no
    /// longer holds the uint.MaxValue sentinel.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasNoDllMainReason()
    {
        return __native_dllmain_reason != uint.MaxValue;
    }

    /// <summary>
    /// True only when the recorded reason is exactly 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllProcessAttach()
    {
        return __native_dllmain_reason == 1u;
    }

    /// <summary>
    /// True only when the recorded reason is exactly 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllProcessDetach()
    {
        return __native_dllmain_reason == 0u;
    }

    /// <summary>
    /// Returns true whenever the second reason field has been set away from its uint.MaxValue
    /// sentinel.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasNoVcclritReason()
    {
        return __native_vcclrit_reason != uint.MaxValue;
    }

    /// <summary>
    /// True if no DLL-main reason is recorded, if the second reason is set, or if the reason is
    /// neither 1 nor 0. For example, reason 2 with the second field unset gives true, and reason 1
    /// with the second field unset gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainInactive()
    {
        return __native_dllmain_reason == uint.MaxValue ||
            __native_vcclrit_reason != uint.MaxValue ||
            __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// The cookie argument is ignored and the result is always 0.
    /// </summary>
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when native code is attached and no exit callbacks are pending, or when the loader is
    /// active, the module is not initializing and native startup is back in the NonInitialized
    /// state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunExitCallbacks()
    {
        return IsNativeAttached() && !ExitCallbacksPending ||
            IsNativeLoaderActive() && !ModuleInitializing && __native_startup_state == __enative_startup_state.__NonInitialized;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInitialized()
    {
        return ModuleInitialized;
    }

    /// <summary>
    /// Each of the reset helpers below writes one shared progress field back to its starting value
    /// and touches nothing else.
    /// </summary>
    internal static void ResetStateAiy()
    {
        ProgressIndex = 0;
    }

    internal static void ResetStateAio()
    {
        ProgressCount = 0;
    }

    internal static void ClearStateAit()
    {
        IsProgressActive = false;
    }

    internal static void ResetProgressStateAjb()
    {
        LastProgress = Progress.State.NotStarted;
    }

    internal static void ResetProgressStateAiw()
    {
        PendingProgress = Progress.State.NotStarted;
    }

    internal static void ResetProgressStateAje()
    {
        FinalProgress = Progress.State.NotStarted;
    }

    internal static void ResetProgressStateAir()
    {
        CurrentProgress = Progress.State.NotStarted;
    }

    /// <summary>
    /// The message goes into the handle slot before the call, so if InitializeDefaultDomain throws,
    /// the slot already describes this step. LoadModuleSafely reads the same slot when it builds
    /// its exception.
    /// </summary>
    internal static unsafe void ReportDefaultAppDomainLoadFailure(LanguageSupport* A)
    {
        SetHandleTarget((HandleSlot*)A, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }

    /// <summary>
    /// Stores the step's failure text first, then hooks OnProcessExit to domain unload.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void ReportUnloadRegistrationFailure(LanguageSupport* A)
    {
        SetHandleTarget((HandleSlot*)A, "The C++ module failed to load during registration for the unload events.\n");
        RegisterDomainUnload(new EventHandler(OnProcessExit));
    }

    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Steps run in a fixed order: the exit callback runs first, then the pending flag is cleared.
    /// The C runtime is shut down only when NeedsCrtExit is set, and the startup state is reset so
    /// a later load can start again. ModuleInitializing is cleared last. Always returns 0.
    /// </summary>
    internal static unsafe int RunExitCleanup(void* cookie)
    {
        _exit_callback();
        ExitCallbacksPending = false;
        if (NeedsCrtExit)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__NonInitialized;
            NeedsCrtExit = false;
        }
        ModuleInitializing = false;
        return 0;
    }

    /// <summary>
    /// Runs at most once per process. Interlocked.Exchange lets only the first caller flip
    /// ProgressCount from 0 to 1, and nothing happens while ProgressIndex is 0.
    /// </summary>
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnProcessExit(object source, EventArgs arguments)
    {
        if (ProgressIndex != 0 && Interlocked.Exchange(ref ProgressCount, 1) == 0)
        {
            // The thread count is decremented before the callback runs. The thread-exit step runs
            // afterwards only if this decrement brought the count to zero.
            bool lastThread = Interlocked.Decrement(ref ThreadsInManagedCode) == 0;
            _app_exit_callback();
            if (lastThread)
            {
                RunThreadExit();
            }
        }
    }

    /// <summary>
    /// Undoes the thread entry counted by LoadModuleSafely. Any exception thrown during this
    /// cleanup is reported together with the load exception that caused it, so neither is lost.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseOnFailure(LanguageSupport* A, Exception innerException)
    {
        try
        {
            bool flag = (Interlocked.Decrement(ref ThreadsInManagedCode) == 0);
            RunAppExitCallback();
            if (flag)
            {
                RunThreadExit();
            }
        }
        catch (Exception wrappedException)
        {
            ReportCleanupException(innerException, wrappedException);
        }
        catch
        {
            ReportCleanupException(innerException, null);
        }
    }

    /// <summary>
    /// Runs module initializers with a counted thread entry. If anything throws, the count is
    /// undone and a load exception is raised that carries the message currently held in the handle
    /// slot.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void LoadModuleSafely(LanguageSupport* A)
    {
        bool flag = false;
        // The increment and the flag are set inside an empty try's finally block, so the runtime
        // cannot interrupt between them. This keeps the flag matching the counter.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleTarget((HandleSlot*)A, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref ThreadsInManagedCode);
                flag = true;
            }

            RunModuleInitializers(A);
        }
        catch (Exception innerException)
        {
            // ReleaseOnFailure is called only when the increment actually happened, so the counter
            // is never decremented for an entry that was not counted.
            if (flag)
            {
                ReleaseOnFailure(A, innerException);
            }
            ThrowModuleLoadException(GetHandleTarget((HandleSlot*)A), innerException);
        }
        catch
        {
            if (flag)
            {
                ReleaseOnFailure(A, null);
            }
            ThrowModuleLoadException(GetHandleTarget((HandleSlot*)A), null);
        }
    }

    /// <summary>
    /// Allocates a GC handle into the slot and returns the same pointer, so the call can be
    /// chained.
    /// </summary>
    internal static unsafe LanguageSupport* AllocateHandleReturn(LanguageSupport* A)
    {
        AllocateGCHandle((HandleSlot*)A);
        return A;
    }

    internal static unsafe void FreeHandle(LanguageSupport* A)
    {
        FreeGCHandle((HandleSlot*)A);
    }

    /// <summary>
    /// Allocates a handle with no target and writes its value as a 32-bit int into the first four
    /// bytes of the slot. SetHandleTarget later fills in the target.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe HandleSlot* AllocateGCHandle(HandleSlot* A)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)A = handle.ToInt32();
        return A;
    }

    /// <summary>
    /// Frees the handle stored in the slot and zeroes the slot. The slot must hold a handle from
    /// AllocateGCHandle, and it must not be freed twice.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeGCHandle(HandleSlot* A)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)A);
        gCHandle.Free();
        *(int*)A = 0;
    }

    /// <summary>
    /// Rebuilds the handle from the slot's int and replaces its target with the string, so each
    /// step can swap in its own failure text.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe HandleSlot* SetHandleTarget(HandleSlot* A, string t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)A);
        gCHandle.Target = t;
        return A;
    }

    /// <summary>
    /// Casts the target to string, so the slot must only ever hold a string or null.
    /// </summary>
    internal static unsafe string GetHandleTarget(HandleSlot* A)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)A);
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Returns A unchanged; B is never read.
    /// </summary>
    [SpecialName]
    internal static unsafe _Container_base_aux* AssignContainerBase(_Container_base_aux* A, _Container_base_aux* B)
    {
        return A;
    }

    /// <summary>
    /// The message block sits 12 bytes into the error object. The runtime_error version below reads
    /// the same offset.
    /// </summary>
    internal static unsafe sbyte* GetLogicErrorMessage(logic_error* A)
    {
        return GetBlockText((Block28*)((byte*)A + 12));
    }

    internal static unsafe sbyte* GetRuntimeErrorMessage(runtime_error* A)
    {
        return GetBlockText((Block28*)((byte*)A + 12));
    }

    /// <summary>
    /// Registers pf to run at app-domain exit. Any nonzero result from the registration aborts the
    /// process.
    /// </summary>
    internal static unsafe void _AtModuleExit_m(delegate*<void> pf)
    {
        if (_atexit_m_appdomain(pf) != 0)
        {
            abort();
        }
    }

    /// <summary>
    /// Node layout: the next-node pointer is at offset 0 and the facet pointer is at offset 4, 8
    /// bytes in all.
    /// </summary>
    internal static unsafe _Fac_node* InitFacetNode(_Fac_node* A, _Fac_node* _Nextarg, locale.facet* _Facptrarg)
    {
        *(_Fac_node**)A = _Nextarg;
        *(locale.facet**)((byte*)A + 4) = _Facptrarg;
        return A;
    }

    /// <summary>
    /// Frees the whole facet list under the facet lock. The lock is entered inside a finally block
    /// and recorded in `locked`, so the outer finally releases it only if it was really taken.
    /// </summary>
    internal static unsafe void _Fac_tidy_m()
    {
        int lockId;
        bool locked = false;
        lockId = 0;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                EnterFacetLock(lockId);
                locked = true;
            }

            // Pops the head before destroying it, so the loop never reads a freed node. On an
            // empty list the loop does not run.
            while (FacetListHead != null)
            {
                _Fac_node* node = FacetListHead;
                FacetListHead = *(_Fac_node**)FacetListHead;
                DestroyFacetNode(node, 1u);
            }
        }
        finally
        {
            if (locked)
            {
                LeaveFacetLock(lockId);
            }
        }
    }

    /// <summary>
    /// Bit 1 of the flags decides whether the node's memory is deleted after release; the node is
    /// released either way. The pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* DestroyFacetNode(_Fac_node* A, uint _Flags)
    {
        ReleaseFacetNode(A);
        if ((_Flags & 1u) != 0u)
        {
            delete((void*)A);
        }

        return (void*)A;
    }

    /// <summary>
    /// The tidy routine is registered the first time the list head is null. The new node is then
    /// pushed onto the front of the list.
    /// </summary>
    internal static unsafe void RegisterFacet(locale.facet* A)
    {
        if (FacetListHead == null)
        {
            _AtModuleExit_m(&_Fac_tidy_m);
        }

        // Allocates 8 bytes, which covers the two 4-byte fields written below.
        _Fac_node* node = (_Fac_node*)@new(8u);
        bool success = false;
        _Fac_node* result;
        try
        {
            if (node != null)
            {
                *(_Fac_node**)node = FacetListHead;
                *(locale.facet**)((byte*)node + 4) = A;
                result = node;
            }
            else
            {
                result = null;
            }
            success = true;
        }
        finally
        {
            // If an exception escapes before success is set, the node is deleted so it does not
            // leak.
            if (!success)
            {
                delete((void*)node);
            }
        }

        FacetListHead = result;
    }

    [SpecialName]
    internal static unsafe CopyHandle* AssignBg(CopyHandle* A, CopyHandle* B)
    {
        return A;
    }

    /// <summary>
    /// Rebuilds a GCHandle from the stored pointer and returns it boxed, or returns null while no
    /// pointer is stored.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ValueType GetManagedObject()
    {
        if (HeapHandle != null)
        {
            IntPtr ptr = new IntPtr(HeapHandle);
            return GCHandle.FromIntPtr(ptr);
        }
        return null;
    }

    [DebuggerStepThrough]
    internal static unsafe void SetManagedObject(object value)
    {
        HeapHandle = null;
        StoreManagedObject(value);
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasManagedObject()
    {
        return GetLockObject() != null;
    }

    /// <summary>
    /// Creates the shared lock object on first use and resets the depth to 0, then counts this
    /// caller. For example, two calls leave the depth at 2.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void EnsureManagedObject()
    {
        if (!HasManagedObject())
        {
            object value = new object();
            HeapHandle = null;
            StoreManagedObject(value);
            HeapFlags = 0;
        }
        HeapFlags = HeapFlags + 1;
    }

    /// <summary>
    /// Lowers the depth and releases the lock object when the depth reaches zero. After two Ensure
    /// calls, only the second decrement frees the object.
    /// </summary>
    [DebuggerStepThrough]
    internal static void DecrementLockDepth()
    {
        HeapFlags = HeapFlags - 1;
        if (HeapFlags == 0)
        {
            ReleaseLockObject();
        }
    }

    /// <summary>
    /// Both EnterLock and ExitLock assume the lock object exists; the Try variants below check for
    /// it first.
    /// </summary>
    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        Monitor.Enter(GetLockObject());
    }

    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Enters the monitor only if the lock object exists, and reports whether it entered.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool result = false;
        if (HasManagedObject())
        {
            Monitor.Enter(GetLockObject());
            result = true;
        }
        return result;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool result = false;
        if (HasManagedObject())
        {
            Monitor.Exit(GetLockObject());
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Adds a reference to the lock object and then confirms that it exists.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureAndCheckManagedObject()
    {
        EnsureManagedObject();
        return HasManagedObject();
    }

    [DebuggerStepThrough]
    internal static void DecrementLockDepthAgain()
    {
        HeapFlags = HeapFlags - 1;
        if (HeapFlags == 0)
        {
            ReleaseLockObject();
        }
    }

    /// <summary>
    /// Sets up the at-exit list with 128 bytes, which holds 32 four-byte entries. The begin pointer
    /// is stored in encoded form, and setting end equal to begin marks the list as empty. Returns 1
    /// when the setup ran and 0 otherwise.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool expected = true;
        int result = 0;
        if (EnsureAndCheckManagedObject() == expected)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            AtExitBegin = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            AtExitEnd = AtExitBegin;
            AtExitSize = 32u;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Sets up the same way for the app-domain list, but returns 1 even when the setup did not run.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool expected = true;
        if (EnsureAndCheckManagedObject() == expected)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer's value as a metadata token. The token is resolved to a method in this
    /// module, and the method's native entry point is returned.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    [SpecialName]
    internal static unsafe ElementAllocator* AssignEr(ElementAllocator* A, ElementAllocator* B)
    {
        return A;
    }

    [SpecialName]
    internal static unsafe PointerAllocator* AssignEv(PointerAllocator* A, PointerAllocator* B)
    {
        return A;
    }

    /// <summary>
    /// Zeroes all three 4-byte fields: data pointer, allocator and size.
    /// </summary>
    internal static unsafe OwnedBuffer* InitFjBuffer(OwnedBuffer* A)
    {
        *(int*)A = 0;
        *(int*)((byte*)A + 4) = 0;
        *(int*)((byte*)A + 8) = 0;
        return A;
    }

    internal static unsafe void ReleaseFjBuffer(OwnedBuffer* A)
    {
        ClearOwnedBuffer(A);
    }

    /// <summary>
    /// GetMaxSizeEk returns a constant and ignores its argument.
    /// </summary>
    internal static unsafe uint GetMaxSizeEk(Element* A)
    {
        return 4294967294u;
    }

    /// <summary>
    /// Returns A when B's value is less than A's, and B otherwise. With *A = 5 and *B = 3 it
    /// returns A; when the values are equal it returns B.
    /// </summary>
    internal static unsafe uint* MinUintPointer(uint* A, uint* B)
    {
        uint* result;
        if (*B < *A)
        {
            result = A;
        }
        else
        {
            result = B;
        }
        return result;
    }

    /// <summary>
    /// The three alloc helpers pass their arguments to HeapAlloc. The last two use the process
    /// heap, and the last always passes flags 0.
    /// </summary>
    internal static unsafe void* AllocFromHeap(void* heap, uint size, uint flags)
    {
        return HeapAlloc(heap, flags, size);
    }

    internal static unsafe void* AllocFromProcessHeap(uint size, uint flags)
    {
        return HeapAlloc(GetProcessHeap(), flags, size);
    }

    internal static unsafe void* AllocDefaultFromProcessHeap(uint size)
    {
        return HeapAlloc(GetProcessHeap(), 0u, size);
    }

    /// <summary>
    /// Stores the data pointer, a 0 at offset 4, and n at offset 8. GetFoSize later reads n back
    /// from offset 8.
    /// </summary>
    internal static unsafe void InitFoBuffer(BufferView* A, sbyte* first, uint n)
    {
        *(sbyte**)A = first;
        *(int*)((byte*)A + 4) = 0;
        *(int*)((byte*)A + 8) = (int)n;
    }

    internal static unsafe void* GetFpPointer(AllocatorHolder* A)
    {
        return (void*)A;
    }

    internal static unsafe sbyte* GetFqInlineBuffer(InlineStringBuffer* A)
    {
        return (sbyte*)((byte*)A + 16);
    }

    /// <summary>
    /// Points the buffer at its own inline storage at offset 16, with 0 at offset 4 and 15 at
    /// offset 8.
    /// </summary>
    internal static unsafe void InitFqInlineBuffer(InlineStringBuffer* A)
    {
        *(sbyte**)A = (sbyte*)((byte*)A + 16);
        *(int*)((byte*)A + 4) = 0;
        *(int*)((byte*)A + 8) = 15;
    }

    internal static void NoOpInit()
    {
    }

    internal static unsafe void NoOpEk(Element* A)
    {
    }

    internal static unsafe BufferView* CastToFo(Element* A)
    {
        return (BufferView*)A;
    }

    internal static unsafe void* GetFpVoidPointer(AllocatorHolder* A)
    {
        return (void*)A;
    }

    /// <summary>
    /// True only when the value at offset 8 is nonzero and the data pointer has moved away from the
    /// inline storage at offset 16. A freshly initialized buffer gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasHeapBuffer(InlineStringBuffer* A)
    {
        return *(uint*)((byte*)A + 8) > 0u && *(sbyte**)A != (sbyte*)((byte*)A + 16);
    }

    /// <summary>
    /// Clears the buffer's current contents before taking the new data, allocator and size, so the
    /// old contents are not simply overwritten.
    /// </summary>
    internal static unsafe void InitFjWithAllocator(OwnedBuffer* A, sbyte* data, BufferAllocator* alloc, uint size)
    {
        ClearOwnedBuffer(A);
        *(sbyte**)A = data;
        *(BufferAllocator**)((byte*)A + 4) = alloc;
        *(int*)((byte*)A + 8) = (int)size;
    }

    internal static unsafe Native.IAllocator* GetAllocator(RefAllocator* A)
    {
        return *(Native.IAllocator**)A;
    }

    /// <summary>
    /// Each free helper returns 0 when HeapFree succeeds and a fixed negative code when HeapFree
    /// reports failure by returning 0.
    /// </summary>
    internal static unsafe int FreeFromHeap(void* heap, void* ptr, uint flags)
    {
        int result;
        if (HeapFree(heap, flags, ptr) == 0)
        {
            result = -2147483573;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int FreeFromProcessHeap(void* ptr, uint flags)
    {
        int result;
        if (HeapFree(GetProcessHeap(), flags, ptr) == 0)
        {
            result = -2147483573;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int FreeDefaultFromProcessHeap(void* ptr)
    {
        int result;
        if (HeapFree(GetProcessHeap(), 0u, ptr) == 0)
        {
            result = -2147483573;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe uint GetFoSize(BufferView* A)
    {
        return *(uint*)((byte*)A + 8);
    }

    internal static unsafe BufferView* CastToFoPointer(Element* A)
    {
        return (BufferView*)A;
    }

    internal static unsafe void ReleaseEi(StringValue* A)
    {
        FreeElement((Element*)A);
    }

    internal static unsafe uint GetZeroCount(AllocatorWithoutReferenceCounting* A)
    {
        return 0u;
    }

    internal static unsafe uint GetZeroCountAlt(AllocatorWithoutReferenceCounting* A)
    {
        return 0u;
    }

    /// <summary>
    /// Always returns a fixed negative code and never writes to *object.
    /// </summary>
    internal static unsafe int QueryInterfaceNotSupported(AllocatorWithoutReferenceCounting* A, uint iid, void** @object)
    {
        return -2147483647;
    }

    internal static unsafe Native.IAllocator* AsAllocator(Native.IAllocator* A)
    {
        return A;
    }

    internal static unsafe Native.IObject* AsObject(Native.IObject* A)
    {
        return A;
    }

    /// <summary>
    /// The element freed here starts 12 bytes into the version info.
    /// </summary>
    internal static unsafe void ReleaseVersionInfo(IKASDataBase.VersionInfo* A)
    {
        FreeElement((Element*)((byte*)A + 12));
    }

    internal static unsafe RefAllocator.CountHolder* GetFlManager(RefAllocator* A)
    {
        return *(RefAllocator.CountHolder**)A;
    }

    internal static unsafe ServiceStrategy* AssignGt(ServiceStrategy* A, Native.IServiceLocator* pLocator)
    {
        return A;
    }

    /// <summary>
    /// Returns null when the byte at offset 32 is nonzero; otherwise it returns the pointer stored
    /// at offset 0.
    /// </summary>
    internal static unsafe sbyte* GetEiBuffer(StringValue* A)
    {
        if (*((byte*)A + 32) != 0)
        {
            return null;
        }
        return *(sbyte**)A;
    }

    /// <summary>
    /// Zeroes both words, then shares the pointer and reference-count block read from _Other, so
    /// both objects refer to the same control block.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeSharedBuffer* AssignTr1Gi(NativeSharedBuffer* A, NativeSharedBuffer* _Other)
    {
        *(int*)A = 0;
        *(int*)((byte*)A + 4) = 0;
        ResetRefCounted((NativeRefCountedData*)A, *(AllocatorWithoutReferenceCounting**)_Other, *(_Ref_count_base**)((byte*)_Other + 4));
        return A;
    }

    internal static unsafe void ResetTr1Gi(NativeSharedBuffer* A)
    {
        ReleaseRefCounted((NativeRefCountedData*)A);
    }

    internal static unsafe AllocatorWithoutReferenceCounting* GetTr1GiPointer(NativeSharedBuffer* A)
    {
        return *(AllocatorWithoutReferenceCounting**)A;
    }

    internal static unsafe KasOptionsList* InitGwFromGs(KasOptionsList* list, KasSettings* settings)
    {
        InitOptionsStorage((KasOptionsStorage*)list, settings);
        return list;
    }

    /// <summary>
    /// Begin is at offset 0 and end at offset 4, and each option is 80 bytes. For example, begin
    /// 1000 and end 1240 give 240 / 80 = 3 options.
    /// </summary>
    internal static unsafe uint GetGwCount(KasOptionsList* A)
    {
        return (uint)((*(int*)((byte*)A + 4) - *(int*)A) / 80);
    }

    /// <summary>
    /// Computes begin + n × 80 without comparing n to the count, so callers must keep n below
    /// GetGwCount.
    /// </summary>
    internal static unsafe EKAKASFilterOption* GetGwItemAt(KasOptionsList* A, uint n)
    {
        return (EKAKASFilterOption*)(*(byte**)A + n * 80u);
    }

    internal static unsafe NativeSession* InitGj(NativeSession* A)
    {
        *(IKASSession**)A = null;
        return A;
    }

    internal static unsafe IKASSession* GetGjSession(NativeSession* A)
    {
        return *(IKASSession**)A;
    }

    internal static unsafe IKASSession** GetGjSessionPointer(NativeSession* A)
    {
        return (IKASSession**)A;
    }

    /// <summary>
    /// The reference is released first; bit 1 of flags then decides whether the object's own memory
    /// is deleted.
    /// </summary>
    internal static unsafe void* DestroyTr1Gi(NativeSharedBuffer* A, uint flags)
    {
        ReleaseRefCounted((NativeRefCountedData*)A);
        if ((flags & 1u) != 0u)
        {
            delete((void*)A);
        }
        return (void*)A;
    }

    [SpecialName]
    internal static unsafe NativeCopyMarker* AssignGx(NativeCopyMarker* A, NativeCopyMarker* B)
    {
        return A;
    }

    internal static unsafe NativeRefCountedData* InitTr1He(NativeRefCountedData* A)
    {
        *(int*)A = 0;
        *(int*)((byte*)A + 4) = 0;
        return A;
    }

    internal static unsafe AllocatorWithoutReferenceCounting* GetTr1HePointer(NativeRefCountedData* A)
    {
        return *(AllocatorWithoutReferenceCounting**)A;
    }

    internal static unsafe KasOptionsRange* CastToHf(KasOptionsList* A)
    {
        return (KasOptionsRange*)A;
    }

    internal static unsafe KasOptionsRange* CastToHfAlt(KasOptionsList* A)
    {
        return (KasOptionsRange*)A;
    }

    internal static unsafe void NoOpGw(KasOptionsList* A)
    {
    }

    /// <summary>
    /// Destroys every option from begin to end and then moves end back to begin. The storage is
    /// kept and the count becomes 0.
    /// </summary>
    internal static unsafe void ClearGw(KasOptionsList* A)
    {
        DestroyFilterOptions(*(EKAKASFilterOption**)A, *(EKAKASFilterOption**)((byte*)A + 4));
        *(int*)((byte*)A + 4) = *(int*)A;
    }

    internal static unsafe IWeightBasedKASList* GetWeightBasedKasList(KasListHandle* A)
    {
        return *(IWeightBasedKASList**)A;
    }

    internal static unsafe IKASDataBase* GetKasDataBase(KasHandle* A)
    {
        return *(IKASDataBase**)A;
    }

    /// <summary>
    /// True when the first field, at offset 0, is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasHbItems(KasOptionsStorage* A)
    {
        return *(int*)A != 0;
    }

    internal static unsafe void ResetHb(KasOptionsStorage* A)
    {
        *(int*)A = 0;
        *(int*)((byte*)A + 4) = 0;
        *(int*)((byte*)A + 8) = 0;
    }

    /// <summary>
    /// Measures from offset 0 to offset 8, the end value InitHfBuffer sets. After InitHfBuffer with
    /// n = 4, the result is 320 / 80 = 4.
    /// </summary>
    internal static unsafe uint GetHfCount(KasOptionsRange* A)
    {
        return (uint)((*(int*)((byte*)A + 8) - *(int*)A) / 80);
    }

    internal static unsafe IKASSession* GetGjSessionValue(NativeSession* A)
    {
        return *(IKASSession**)A;
    }

    /// <summary>
    /// The first two fields both start at first, and the third is placed n × 80 bytes past it.
    /// </summary>
    internal static unsafe void InitHfBuffer(KasOptionsRange* A, EKAKASFilterOption* first, uint n)
    {
        *(EKAKASFilterOption**)A = first;
        *(EKAKASFilterOption**)((byte*)A + 4) = first;
        *(byte**)((byte*)A + 8) = (byte*)first + n * 80u;
    }

    /// <summary>
    /// Zeroes both words before handing the raw pointer to ResetSharedBuffer.
    /// </summary>
    internal static unsafe NativeSharedBuffer* InitTr1GiFromPointer(NativeSharedBuffer* A, AllocatorWithoutReferenceCounting* _Px)
    {
        *(int*)A = 0;
        *(int*)((byte*)A + 4) = 0;
        ResetSharedBuffer(A, _Px);
        return A;
    }

    internal static unsafe void AssignTr1He(NativeRefCountedData* A, NativeRefCountedData* _Other)
    {
        ResetRefCounted(A, *(AllocatorWithoutReferenceCounting**)_Other, *(_Ref_count_base**)((byte*)_Other + 4));
    }

    internal static unsafe void ReleaseFilterOptions(EKAKASFilterOption* begin, EKAKASFilterOption* end)
    {
        DestroyFilterOptions(begin, end);
    }

    internal static unsafe void InitTr1GiWithRefCount(NativeSharedBuffer* A, AllocatorWithoutReferenceCounting* _Px, _Ref_count_base* _Rx)
    {
        ResetRefCounted((NativeRefCountedData*)A, _Px, _Rx);
    }

    internal static unsafe void NoOpPointers(void* a, void* b)
    {
    }

    /// <summary>
    /// Reads the pointer stored 4 bytes into the reference-count block.
    /// </summary>
    internal static unsafe void* GetRefCountPointer(_Ref_count_base* A)
    {
        return *(void**)((byte*)A + 4);
    }

    /// <summary>
    /// Always returns null, whatever type is asked for.
    /// </summary>
    internal static unsafe void* GetRefCountTypeInfo(_Ref_count_base* A, type_info* b)
    {
        return null;
    }

    /// <summary>
    /// The length is at offset 4. Growing appends new_size − n elements at position n, and
    /// shrinking only lowers the stored length. For example, length 10 resized to 14 appends 4, and
    /// resized to 6 it just stores 6.
    /// </summary>
    internal static unsafe void ResizeEk(Element* A, uint new_size)
    {
        uint n = *(uint*)((byte*)A + 4);
        if (new_size > n)
        {
            ReplaceElementRange(A, null, new_size - n, 0u, n);
        }
        else
        {
            *(int*)((byte*)A + 4) = (int)new_size;
        }
    }

    internal static unsafe sbyte* ToSbytePointer(nint intPtr)
    {
        return (sbyte*)intPtr;
    }

    /// <summary>
    /// The tag argument is ignored. The result is an ANSI copy on the unmanaged heap, which the
    /// caller must free with Marshal.FreeHGlobal.
    /// </summary>
    internal static unsafe sbyte* StringToHGlobalShim(string @string, sbyte tag)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(@string).ToPointer();
    }

    internal static unsafe Native.ITracer** GetTracerPointer(TracerWrapper* A)
    {
        return (Native.ITracer**)A;
    }

    /// <summary>
    /// Throws only when the sign bit of the code is set; zero and positive codes pass through.
    /// </summary>
    internal static unsafe void check_succeeded_pelnelix(int pelnelixErrorCode, sbyte* message)
    {
        if ((pelnelixErrorCode & int.MinValue) != 0)
        {
            throw new PelnelixException(new string(message), (uint)pelnelixErrorCode);
        }
    }

    internal static unsafe TracerWrapper* InitGe(TracerWrapper* A)
    {
        *(int*)A = 0;
        return A;
    }

    internal static unsafe Native.ITracer* GetTracer(TracerWrapper* A)
    {
        return *(Native.ITracer**)A;
    }

    internal static unsafe Native.NoServiceStrategy* AssignNoServiceStrategy(Native.NoServiceStrategy* A, Native.IServiceLocator* b)
    {
        return A;
    }

    internal static unsafe RefAllocator.CountHolder* GetFlManagerAlt(RefAllocator* A)
    {
        return *(RefAllocator.CountHolder**)A;
    }

    /// <summary>
    /// Tests only the sign bit: 0 gives false and -1 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PELNELIX_FAILED(int res)
    {
        return (res & int.MinValue) != 0;
    }

    /// <summary>
    /// On a negative result, the low 16 bits become the error code and the full value is kept as
    /// well. For example, 0x80041234 yields code 0x1234.
    /// </summary>
    internal static unsafe void check_succeeded(int someResult, sbyte* message)
    {
        if ((someResult & int.MinValue) != 0)
        {
            ushort value = (ushort)someResult;
            throw new KasException(new string(message), (KasErrorCode)(int)value, (uint)someResult);
        }
    }

    internal static unsafe sbyte* GetEkBuffer(Element* A)
    {
        return *(sbyte**)A;
    }

    /// <summary>
    /// Layout: tracer at offset 0 and buffer at 4. Offset 8 holds 512 when a buffer is given and 0
    /// otherwise. Offset 16 holds the format flags WriteAdjusted reads, offset 24 the width
    /// (starting at 0), and offset 28 the fill byte used for padding.
    /// </summary>
    internal static unsafe TraceStream* InitTraceStream(TraceStream* A, Native.ITracer* tracer, sbyte* buffer)
    {
        *(Native.ITracer**)A = tracer;
        *(sbyte**)((byte*)A + 4) = buffer;
        *(int*)((byte*)A + 8) = (buffer != null ? 512 : 0);
        *(int*)((byte*)A + 12) = 0;
        *(int*)((byte*)A + 16) = 513;
        *(int*)((byte*)A + 20) = 6;
        *(int*)((byte*)A + 24) = 0;
        *(sbyte*)((byte*)A + 28) = 32;
        return A;
    }

    /// <summary>
    /// Takes the first word and the buffer from the holder and sets every other field the same way
    /// InitTraceStream does.
    /// </summary>
    internal static unsafe TraceStreamHolder* InitTraceStreamHolder(TraceStreamHolder* A, TraceHolder* holder)
    {
        sbyte* buffer = *(sbyte**)((byte*)holder + 4);
        *(int*)A = *(int*)holder;
        *(sbyte**)((byte*)A + 4) = buffer;
        *(int*)((byte*)A + 8) = (buffer != null ? 512 : 0);
        *(int*)((byte*)A + 12) = 0;
        *(int*)((byte*)A + 16) = 513;
        *(int*)((byte*)A + 20) = 6;
        *(int*)((byte*)A + 24) = 0;
        *(sbyte*)((byte*)A + 28) = 32;
        return A;
    }

    internal static unsafe TraceStream* CastToTraceStream(TraceStreamHolder* A)
    {
        return (TraceStream*)A;
    }

    /// <summary>
    /// Despite its name, GetTraceStreamSize returns the format-flags word at offset 16.
    /// </summary>
    internal static unsafe uint GetTraceStreamSize(TraceStream* A)
    {
        return *(uint*)((byte*)A + 16);
    }

    internal static unsafe uint GetTraceStreamWidth(TraceStream* A)
    {
        return *(uint*)((byte*)A + 24);
    }

    /// <summary>
    /// Reserves n bytes and copies the text only when space was granted and n is positive. A null
    /// reservation drops the text.
    /// </summary>
    internal static unsafe sbyte* WriteToTraceStream(TraceStream* A, sbyte* str, uint n)
    {
        sbyte* ptr = ReserveTraceSpace(A, n);
        if (ptr != null && n > 0u)
        {
            CopyBytes(ptr, str, n);
        }
        return ptr;
    }

    internal static unsafe sbyte GetTraceStreamFill(TraceStream* A)
    {
        return *(sbyte*)((byte*)A + 28);
    }

    /// <summary>
    /// Fills the reserved space with the stream's fill byte; nothing is written if the reservation
    /// fails.
    /// </summary>
    internal static unsafe void PadTraceStream(TraceStream* os, uint n)
    {
        sbyte* ptr = ReserveTraceSpace(os, n);
        if (ptr != null)
        {
            FillBytes(ptr, n, *(sbyte*)((byte*)os + 28));
        }
    }

    /// <summary>
    /// Stores the new width and returns the old one.
    /// </summary>
    internal static unsafe uint SetTraceStreamWidth(TraceStream* A, uint newWidth)
    {
        int result = *(int*)((byte*)A + 24);
        *(int*)((byte*)A + 24) = (int)newWidth;
        return (uint)result;
    }

    /// <summary>
    /// Pads the prefix and text out to the stream width. The flags masked with 448 choose left (64)
    /// or internal (256) alignment, and any other value means right alignment. With the initial
    /// flags, 513 &amp; 448 = 0, so output is right-aligned. For example, width 10, prefix 2 and
    /// text 5 give padding 3.
    /// </summary>
    internal static unsafe void WriteAdjusted(TraceStream* os, sbyte* prefix, uint prefix_len, sbyte* str, uint n)
    {
        uint padding;
        int adjustField = *(int*)((byte*)os + 16) & 448;
        bool leftAligned = adjustField == 64;
        bool internalAligned = adjustField == 256;
        bool rightAligned = !leftAligned && !internalAligned;
        uint width = *(uint*)((byte*)os + 24);
        if (width > prefix_len + n)
        {
            padding = width - prefix_len - n;
        }
        else
        {
            padding = 0u;
        }
        // Right alignment puts the padding before everything, internal alignment puts it between
        // prefix and text, and left alignment puts it after the text.
        if (rightAligned && padding != 0u)
        {
            PadTraceStream(os, padding);
        }
        if (prefix_len != 0u)
        {
            sbyte* prefixPtr = ReserveTraceSpace(os, prefix_len);
            if (prefixPtr != null && prefix_len > 0u)
            {
                CopyBytes(prefixPtr, prefix, prefix_len);
            }
        }
        if (internalAligned && padding != 0u)
        {
            sbyte* innerPad = ReserveTraceSpace(os, padding);
            if (innerPad != null)
            {
                FillBytes(innerPad, padding, *(sbyte*)((byte*)os + 28));
            }
        }
        // Each piece reserves its own space, so a failed reservation drops only that piece.
        sbyte* textPtr = ReserveTraceSpace(os, n);
        if (textPtr != null && n > 0u)
        {
            CopyBytes(textPtr, str, n);
        }
        if (leftAligned && padding != 0u)
        {
            sbyte* trailingPad = ReserveTraceSpace(os, padding);
            if (trailingPad != null)
            {
                FillBytes(trailingPad, padding, *(sbyte*)((byte*)os + 28));
            }
        }
        *(int*)((byte*)os + 24) = 0;
    }

    internal static unsafe void WriteText(TraceStream* os, sbyte* str, uint n)
    {
        WriteAdjusted(os, null, 0u, str, n);
    }

    /// <summary>
    /// True when the buffer pointer at offset 4 is null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTraceHolderEmpty(TraceHolder* A)
    {
        return *(int*)((byte*)A + 4) == 0;
    }

    internal static unsafe NativeEngine* InitHx(NativeEngine* A)
    {
        *(int*)A = 0;
        return A;
    }

    internal static unsafe IKASEngine* GetKasEngine(NativeEngine* A)
    {
        return *(IKASEngine**)A;
    }

    internal static unsafe IKASEngine** GetKasEnginePointer(NativeEngine* A)
    {
        return (IKASEngine**)A;
    }

    internal static unsafe NativeEngine.Instance* GetHyPointer(NativeEngine* A)
    {
        return *(NativeEngine.Instance**)A;
    }

    internal static unsafe NativeEngine.Instance* GetHyPointerAlt(NativeEngine* A)
    {
        return *(NativeEngine.Instance**)A;
    }

    internal static unsafe IKASEngine* GetKasEngineAlt(NativeEngine* A)
    {
        return *(IKASEngine**)A;
    }

    /// <summary>
    /// Returns int.MaxValue as a uint and ignores its argument.
    /// </summary>
    internal static unsafe uint GetMaxUint(NativeBuffer32* A)
    {
        return 2147483647u;
    }
}
