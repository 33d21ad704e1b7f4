/*
 * Reads and writes native structures through fixed byte offsets, with pointer and size fields
 * stored as 4-byte ints at offsets such as 0, 4 and 8. The helpers cover several layouts:
 * wide-character buffers, a small-string layout that keeps short text inline, a vector of 108-byte
 * proxy-settings records, and a tagged variant with its tag at offset 0 and its payload at offset
 * 8. Heap helpers map HeapFree failure to a negative code, and a sign-bit check treats any
 * negative code as failure. Managed proxy-settings objects are held in GCHandle slots, and
 * replacing a slot's target disposes the previous target. Most methods return their first argument
 * so that calls can be chained.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Reinterprets the pointer as another type without changing the address; the two types must
    /// share a layout from offset 0.
    /// </summary>
    internal static unsafe e.pd* ToPdPointer(e.dv* str)
    {
        return (e.pd*)str;
    }

    internal static unsafe e.pe* ToPePointer(e.du* str)
    {
        return (e.pe*)str;
    }

    internal static unsafe e.pg* ToPgPointer(e.dt* str)
    {
        return (e.pg*)str;
    }

    /// <summary>
    /// Reads the 32-bit result code stored at byte offset 60 of the exception object.
    /// </summary>
    internal static unsafe int GetResultCode(NativeInterop.ResultCodeException* a)
    {
        return *(int*)((nint)a + 60);
    }

    /// <summary>
    /// Counts 16-bit units up to the first zero unit, which is not counted; for example the units
    /// 'a', 'b', 0 give 2.
    /// </summary>
    internal static unsafe uint GetWideStringLength(ushort* p)
    {
        uint num = 0u;
        // A null pointer and an empty string both skip the loop and yield 0, so the first unit is
        // never read through a null pointer.
        if (p != null && *p != 0)
        {
            do
            {
                num++;
                p = (ushort*)((nint)p + 2);
            }
            while (*p != 0);
        }

        return num;
    }

    /// <summary>
    /// Measures the source the same way GetWideStringLength does, then hands both the pointer and
    /// the count to cvw; the buffer pointer is returned so that calls can be chained.
    /// </summary>
    internal static unsafe NativeInterop.types.StringBuffer* AssignWideString(NativeInterop.types.StringBuffer* a, ushort* s)
    {
        ushort* ptr = s;
        uint num = 0u;
        if (s != null && *s != 0)
        {
            do
            {
                num++;
                ptr = (ushort*)((nint)ptr + 2);
            }
            while (*ptr != 0);
        }

        // The count excludes the terminator, so cvw receives only the visible characters.
        cvw(a, s, num);
        return a;
    }

    internal static unsafe e.ph* ToPhPointer(e.dn* str)
    {
        return (e.ph*)str;
    }

    internal static unsafe void ReleaseResultException(NativeInterop.ResultCodeException* a)
    {
        cur((NativeInterop.nk*)a);
    }

    /// <summary>
    /// Returns the address of the string field at offset 24 inside the exception, not a pointer
    /// loaded from that field.
    /// </summary>
    internal static unsafe NativeInterop.types.StringBuffer* GetExceptionStringRef(NativeInterop.Exception* a)
    {
        return (NativeInterop.types.StringBuffer*)((nint)a + 24);
    }

    /// <summary>
    /// Lays out a view as three 4-byte fields: data pointer at 0, a start offset of 0 at 4, and the
    /// length n at 8, which GetStringViewSize reads back.
    /// </summary>
    internal static unsafe void InitializeStringView(NativeInterop.types.pk* a, ushort* first, uint n)
    {
        *(int*)a = (int)first;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = (int)n;
    }

    internal static unsafe void* ToVoidPointer(NativeInterop.types.pl* a)
    {
        return a;
    }

    /// <summary>
    /// The inline storage begins 16 bytes after the start of the struct, just past the three header
    /// fields and their padding.
    /// </summary>
    internal static unsafe ushort* GetInlineBufferPointer(NativeInterop.types.pm* a)
    {
        return (ushort*)((nint)a + 16);
    }

    /// <summary>
    /// Points the data field at the struct's own inline area, sets the length to 0 and the capacity
    /// field to 7; IsHeapAllocated later compares against this same inline address.
    /// </summary>
    internal static unsafe void InitializeInlineBuffer(NativeInterop.types.pm* a)
    {
        *(int*)a = (int)((nint)a + 16);
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 7;
    }

    /// <summary>
    /// Has an empty body, so calling it changes no state.
    /// </summary>
    internal static void DoNothing()
    {
    }

    internal static unsafe void ReleaseStringStub(NativeInterop.types.StringBuffer* a)
    {
    }

    /// <summary>
    /// Works because the view's pointer, offset and length fields sit at the same offsets at the
    /// start of the buffer.
    /// </summary>
    internal static unsafe NativeInterop.types.pk* ToStringViewPointer(NativeInterop.types.StringBuffer* a)
    {
        return (NativeInterop.types.pk*)a;
    }

    /// <summary>
    /// Zeroes the pointer, allocator and size fields without releasing anything they pointed to, so
    /// it suits raw memory and not a struct that already owns storage.
    /// </summary>
    internal static unsafe NativeInterop.types.nm* ResetStringStruct(NativeInterop.types.nm* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe void ClearStringStruct(NativeInterop.types.nm* a)
    {
        cwd(a);
    }

    /// <summary>
    /// Returns a fixed limit and never reads a.
    /// </summary>
    internal static unsafe uint GetMaxStringSize(NativeInterop.types.StringBuffer* a)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Returns a when *b is less than *a and b otherwise, so the pointer to the greater value comes
    /// back and a tie returns b; for example *a = 3 and *b = 5 returns b.
    /// </summary>
    internal static unsafe uint* SelectSmaller(uint* a, uint* b)
    {
        return (uint*)((*b < *a) ? a : b);
    }

    /// <summary>
    /// HeapAlloc takes the flags before the size, so the wrapper reorders its arguments.
    /// </summary>
    internal static unsafe void* AllocateFromHeap(void* heap, uint size, uint flags)
    {
        return HeapAlloc(heap, flags, size);
    }

    internal static unsafe void* AllocateFromProcessHeap(uint size, uint flags)
    {
        return HeapAlloc(GetProcessHeap(), flags, size);
    }

    /// <summary>
    /// Uses flag 0, so the only difference from AllocateFromProcessHeap is the fixed flag value.
    /// </summary>
    internal static unsafe void* AllocateDefaultFromProcessHeap(uint size)
    {
        return HeapAlloc(GetProcessHeap(), 0u, size);
    }

    internal static unsafe NativeInterop.types.pk* CastToStringView(NativeInterop.types.StringBuffer* a)
    {
        return (NativeInterop.types.pk*)a;
    }

    /// <summary>
    /// The byte count is n * 2 because each unit is 16 bits, and memmove permits overlapping
    /// ranges; for example n = 4 moves 8 bytes.
    /// </summary>
    internal static unsafe ushort* MoveWideChars(ushort* s, ushort* p, uint n)
    {
        memmove(s, p, n * 2);
        return s;
    }

    /// <summary>
    /// Writes the 16 bits of d unchanged through a signed pointer.
    /// </summary>
    internal static unsafe void StoreWideChar(ushort* c, ushort d)
    {
        *(short*)c = (short)d;
    }

    internal static unsafe void* CastToVoidPointer(NativeInterop.types.pl* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsHeapAllocated(NativeInterop.types.pm* a)
    {
        // Returns true only when the capacity field at offset 8 is nonzero and the data pointer
        // differs from the inline address at offset 16; a struct freshly set up by
        // InitializeInlineBuffer reports false.
        return (uint)(*(int*)((nint)a + 8)) > 0u && *(int*)a != (int)((nint)a + 16);
    }

    /// <summary>
    /// Calls cwd on the struct before overwriting its fields, so cwd still sees the old pointer,
    /// allocator and size; swapping the order would hand it the new values.
    /// </summary>
    internal static unsafe void AssignBufferWithAllocator(NativeInterop.types.nm* a, ushort* data, NativeInterop.od* alloc, uint size)
    {
        cwd(a);
        *(int*)a = (int)data;
        *(int*)((nint)a + 4) = (int)alloc;
        *(int*)((nint)a + 8) = (int)size;
    }

    /// <summary>
    /// Loads the interface pointer held in the first field; IsAllocatorNull tests that same field
    /// for zero.
    /// </summary>
    internal static unsafe NativeInterop.IAllocator* GetAllocator(NativeInterop.mp* a)
    {
        return (NativeInterop.IAllocator*)(*(int*)a);
    }

    internal static unsafe int FreeFromHeap(void* heap, void* ptr, uint flags)
    {
        // HeapFree reports failure with zero, which is mapped to a fixed negative code. Success
        // maps to 0, which PELNELIX_FAILED treats as success.
        return HeapFree(heap, flags, ptr) == 0 ? (-2147483573) : 0;
    }

    /// <summary>
    /// Applies the same mapping as FreeFromHeap, with the process heap as the target.
    /// </summary>
    internal static unsafe int FreeFromProcessHeap(void* ptr, uint flags)
    {
        return HeapFree(GetProcessHeap(), flags, ptr) == 0 ? (-2147483573) : 0;
    }

    internal static unsafe int FreeDefaultFromProcessHeap(void* ptr)
    {
        return HeapFree(GetProcessHeap(), 0u, ptr) == 0 ? (-2147483573) : 0;
    }

    /// <summary>
    /// Reads the length field at offset 8, where InitializeStringView stores n.
    /// </summary>
    internal static unsafe uint GetStringViewSize(NativeInterop.types.pk* a)
    {
        return (uint)(*(int*)((nint)a + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PELNELIX_FAILED(int res)
    {
        // Tests only the sign bit: -2147483573 has it set and counts as failure, while 0 and any
        // positive value count as success.
        return (res & int.MinValue) != 0;
    }

    /// <summary>
    /// Stores the flag in the single byte at offset 4 of the switch struct.
    /// </summary>
    internal static unsafe void SetCytazoEnabled(CytazoSwitch* a, [MarshalAs(UnmanagedType.U1)] bool isCytazoEnabled)
    {
        *(bool*)((nint)a + 4) = isCytazoEnabled;
    }

    internal static unsafe void InitializeEsmServiceLocator(RenviliaNativeEsmBasedServiceLocator* a, Enterprise.Pelnelix.Interfaces.IPelnelixTracer managedTracer, Enterprise.Pelnelix.Interfaces.IPelnelixEnvironment managedPelnelixEnvironment, Enterprise.Pelnelix.Interfaces.EsmConfiguration esmConfiguration)
    {
        dmq((EnterprisePelnelixInterop.EsmBasedServiceLocator*)a, managedTracer, managedPelnelixEnvironment, esmConfiguration);
    }

    /// <summary>
    /// The locator's GCHandle slot lives at byte offset 204, and ReplaceGcHandleTarget disposes the
    /// object it held before.
    /// </summary>
    internal static unsafe void SetLocatorProxySettings(RenviliaNativeEsmBasedServiceLocator* a, Enterprise.Pelnelix.Interfaces.ProxySettings proxySettings)
    {
        ReplaceGcHandleTarget((msclr.hw*)((nint)a + 204), proxySettings);
    }

    /// <summary>
    /// Allocates a normal GCHandle, which keeps the object reachable until the handle is freed, and
    /// stores the handle value as a 4-byte int in the first field.
    /// </summary>
    internal static unsafe msclr.hw* CreateProxySettingsHandle(msclr.hw* a, Enterprise.Pelnelix.Interfaces.ProxySettings _ptr)
    {
        *(int*)a = (int)((IntPtr)GCHandle.Alloc(_ptr)).ToPointer();
        return a;
    }

    /// <summary>
    /// Does the same as CreateProxySettingsHandle for the other slot type, storing the new handle
    /// in its first field.
    /// </summary>
    internal static unsafe msclr.ju* CreateProxySettingsRootHandle(msclr.ju* a, Enterprise.Pelnelix.Interfaces.ProxySettings t)
    {
        *(int*)a = (int)((IntPtr)GCHandle.Alloc(t)).ToPointer();
        return a;
    }

    /// <summary>
    /// These three methods have empty bodies and leave the struct untouched.
    /// </summary>
    internal static unsafe void ClearHxState(NativeInterop.hx* a)
    {
    }

    internal static unsafe void ClearHyState(NativeInterop.hy* a)
    {
    }

    internal static unsafe void ClearHzState(NativeInterop.hz* a)
    {
    }

    /// <summary>
    /// Hands the endpoint to cwm as a string buffer, which relies on the endpoint starting with
    /// that buffer layout.
    /// </summary>
    internal static unsafe void ReleaseEndpointStorage(ps.Endpoint* a)
    {
        cwm((NativeInterop.types.StringBuffer*)a);
    }

    /// <summary>
    /// Returns the same negative code on every call without touching inout, so callers that use the
    /// sign-bit check always see a failure.
    /// </summary>
    internal static unsafe int QueryProxySettingsUnsupported(ProxySettingsProvider* a, ps.ProxySettings* inout)
    {
        return -2147483567;
    }

    /// <summary>
    /// The provider's GCHandle slot is at offset 4, after a 4-byte field.
    /// </summary>
    internal static unsafe void SetProviderProxySettings(ProxySettingsProvider* a, Enterprise.Pelnelix.Interfaces.ProxySettings proxySettings)
    {
        ReplaceGcHandleTarget((msclr.hw*)((nint)a + 4), proxySettings);
    }

    /// <summary>
    /// Adds twice the start offset at field 4 to the base pointer at field 0 to turn a count of
    /// 16-bit units into bytes; for example base 0x1000 with offset 3 gives 0x1006.
    /// </summary>
    internal static unsafe ushort* GetStringViewData(NativeInterop.types.StringBuffer* a)
    {
        return (ushort*)(*(int*)((nint)a + 4) * 2 + *(int*)a);
    }

    /// <summary>
    /// Stores the enum as a 4-byte int in the first field.
    /// </summary>
    internal static unsafe NativeInterop.hv* SetProxyAuthenticationMethod(NativeInterop.hv* a, ps.proxy_authentication_method.Enum value)
    {
        *(int*)a = (int)value;
        return a;
    }

    internal static unsafe msclr.hw* AssignProxySettingsHandle(msclr.hw* a, Enterprise.Pelnelix.Interfaces.ProxySettings _right)
    {
        ReplaceGcHandleTarget(a, _right);
        return a;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the stored int and casts its target, so the slot must already
    /// hold a valid handle.
    /// </summary>
    internal static unsafe Enterprise.Pelnelix.Interfaces.ProxySettings GetProxySettingsFromHandle(msclr.hw* a)
    {
        global::System.Runtime.InteropServices.GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)a);
        return (Enterprise.Pelnelix.Interfaces.ProxySettings)gCHandle.Target;
    }

    /// <summary>
    /// Passes the range from begin (offset 0) to end (offset 4) to cyq, then sets end back to begin
    /// so the vector is empty; the capacity-end field at offset 8 is left as it was.
    /// </summary>
    internal static unsafe void ClearVectorStorage(NativeInterop.types.pn* a)
    {
        cyq((ps.ProxySettings*)(*(int*)a), (ps.ProxySettings*)(*(int*)((nint)a + 4)));
        *(int*)((nint)a + 4) = *(int*)a;
    }

    /// <summary>
    /// Identical in behaviour to AssignProxySettingsHandle.
    /// </summary>
    internal static unsafe msclr.hw* ReplaceProxySettingsHandle(msclr.hw* a, Enterprise.Pelnelix.Interfaces.ProxySettings _right)
    {
        ReplaceGcHandleTarget(a, _right);
        return a;
    }

    internal static unsafe NativeInterop.types.po* CastToVectorStorage(NativeInterop.types.pn* a)
    {
        return (NativeInterop.types.po*)a;
    }

    /// <summary>
    /// Does nothing when the slot already holds this same object, so an object is never disposed
    /// just before being stored again.
    /// </summary>
    internal static unsafe void ReplaceGcHandleTarget(msclr.hw* a, Enterprise.Pelnelix.Interfaces.ProxySettings _new_ptr)
    {
        global::System.Runtime.InteropServices.GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)a);
        if (gCHandle.Target != (object)_new_ptr)
        {
            global::System.Runtime.InteropServices.GCHandle gCHandle2 = (GCHandle)new IntPtr(*(int*)a);
            if (gCHandle2.Target != null)
            {
                global::System.Runtime.InteropServices.GCHandle gCHandle3 = (GCHandle)new IntPtr(*(int*)a);
                // Disposes the old target only when it implements IDisposable; other objects are
                // simply released from the handle.
                if (gCHandle3.Target is global::System.IDisposable disposable)
                {
                    disposable.Dispose();
                }
            }

            global::System.Runtime.InteropServices.GCHandle gCHandle4 = (GCHandle)new IntPtr(*(int*)a);
            // Retargets the existing handle rather than allocating a new one, so the stored handle
            // value stays the same; passing null leaves an empty slot after disposing the old
            // target.
            gCHandle4.Target = _new_ptr;
        }
    }

    /// <summary>
    /// Unlike ReplaceGcHandleTarget, this sets the target directly, with no identity check and no
    /// disposal of the previous object.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe msclr.ju* SetGcHandleTarget(msclr.ju* a, Enterprise.Pelnelix.Interfaces.ProxySettings t)
    {
        global::System.Runtime.InteropServices.GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)a);
        gCHandle.Target = t;
        return a;
    }

    /// <summary>
    /// Writes the sbyte value widened with sign extension into each 16-bit unit from _First up to
    /// _Last; for example a value of -1 stores 0xFFFF.
    /// </summary>
    internal static unsafe void FillWideRange(ushort* _First, ushort* _Last, sbyte* _Val)
    {
        ushort* ptr = _First;
        // An empty range writes nothing, and _Last must lie a whole number of 2-byte steps from
        // _First or the loop never stops.
        if (_First != _Last)
        {
            do
            {
                *(short*)ptr = (short)(*_Val);
                ptr = (ushort*)((nint)ptr + 2);
            }
            while (ptr != _Last);
        }
    }

    internal static unsafe void DestroyProxySettingsRange(ps.ProxySettings* begin, ps.ProxySettings* end)
    {
        cyq(begin, end);
    }

    /// <summary>
    /// Stores the element pointer in the inserter's first field for the construction calls that
    /// follow.
    /// </summary>
    internal static unsafe NativeInterop.vector_detail.pq* InitializeInserter(NativeInterop.vector_detail.pq* a, ps.ProxySettings* element)
    {
        *(int*)a = (int)element;
        return a;
    }

    internal static unsafe ushort* GetIteratorValue(ushort** _It)
    {
        return (ushort*)(*(int*)_It);
    }

    /// <summary>
    /// Same fill as FillWideRange, except that it advances the _First parameter itself instead of a
    /// copy.
    /// </summary>
    internal static unsafe void FillWideRangeChecked(ushort* _First, ushort* _Last, sbyte* _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *(short*)_First = (short)(*_Val);
                _First = (ushort*)((nint)_First + 2);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// The vector keeps begin, end and capacity-end pointers at offsets 0, 4 and 8, and each
    /// element takes 108 bytes.
    /// </summary>
    internal static unsafe void AppendProxySettingsItems(NativeInterop.types.pn* a, NativeInterop.vector_detail.pq* inserter, uint n)
    {
        uint num = (uint)(*(int*)((nint)a + 4));
        uint num2 = n * 108;
        // Compares the free bytes after end with the bytes needed; for example end 1000, capacity
        // end 1300 and n = 2 needs 216 of the 300 free bytes and fits, while n = 3 needs 324 and
        // does not.
        if ((uint)(*(int*)((nint)a + 8) - (int)num) >= num2)
        {
            // When the elements fit, cyt builds them at the old end and end then moves forward by
            // n * 108 bytes.
            cyt(inserter, num, n);
            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + (int)num2;
        }
        else
        {
            // When they do not fit, the whole request goes to cyu and the end field is not changed
            // here.
            cyu(a, inserter, n);
        }
    }

    /// <summary>
    /// Uses the same free-space test as AppendProxySettingsItems, without modifying the vector.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCapacityForItems(NativeInterop.types.pn* a, uint n)
    {
        return (uint)(*(int*)((nint)a + 8) - *(int*)((nint)a + 4)) >= n * 108u;
    }

    internal static unsafe NativeInterop.types.po* CastToVectorIterator(NativeInterop.types.pn* a)
    {
        return (NativeInterop.types.po*)a;
    }

    internal static unsafe ushort* GetIteratorValue(ushort** _It, Std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return (ushort*)(*(int*)_It);
    }

    /// <summary>
    /// Obtains room for n elements from cza and records begin, an end 108 * n bytes later and the
    /// allocator; for example n = 4 puts end 432 bytes after begin.
    /// </summary>
    internal static unsafe NativeInterop.pr* InitializeProxySettingsBuffer(NativeInterop.pr* a, NativeInterop.pt* allocator, uint n)
    {
        ps.ProxySettings* ptr = cza(allocator, n);
        *(int*)a = (int)ptr;
        *(int*)((nint)a + 4) = (int)((int)n * 108 + (nint)ptr);
        *(int*)((nint)a + 8) = (int)allocator;
        return a;
    }

    internal static unsafe NativeInterop.pu* InitializeRange(NativeInterop.pu* a, ps.ProxySettings* begin, ps.ProxySettings* end)
    {
        *(int*)a = (int)begin;
        *(int*)((nint)a + 4) = (int)end;
        return a;
    }

    /// <summary>
    /// Skips the call when the start field is zero, so a range cleared by ResetRangeStart releases
    /// nothing.
    /// </summary>
    internal static unsafe void ReleaseRangeBuffer(NativeInterop.pu* a)
    {
        uint num = (uint)(*(int*)a);
        if (num != 0)
        {
            czi((ps.ProxySettings*)num, (ps.ProxySettings*)(*(int*)((nint)a + 4)));
        }
    }

    /// <summary>
    /// Zeroing only the start makes a later ReleaseRangeBuffer skip the release, leaving the
    /// elements for whoever holds them.
    /// </summary>
    internal static unsafe void ResetRangeStart(NativeInterop.pu* a)
    {
        *(int*)a = 0;
    }

    /// <summary>
    /// Forwards to czh with a fixed trailing argument of 0 and returns its result.
    /// </summary>
    internal static unsafe ps.ProxySettings* CopyProxySettingsRange(ps.ProxySettings* begin, ps.ProxySettings* end, ps.ProxySettings* @out)
    {
        return czh(begin, end, @out, 0);
    }

    internal static unsafe void SwapProxySettingsPointers(ps.ProxySettings** _Left, ps.ProxySettings** _Right)
    {
        // Swapping a pointer with itself is skipped, which leaves the value unchanged.
        if (_Left != _Right)
        {
            ps.ProxySettings* temp = *_Left;
            *_Left = *_Right;
            *_Right = temp;
        }
    }

    internal static unsafe void DestroyRangeUnchecked(ps.ProxySettings* begin, ps.ProxySettings* end)
    {
        czi(begin, end);
    }

    /// <summary>
    /// Ignores the second argument and returns x as given.
    /// </summary>
    internal static unsafe ps.ProxySettings* IdentityProxySettingsPointer(ps.ProxySettings* x, void* __unnamed001)
    {
        return x;
    }

    internal static unsafe NativeInterop.NonCopyable* GetNonCopyableSelf(NativeInterop.NonCopyable* a)
    {
        return a;
    }

    internal static unsafe void NoOpNonCopyable(NativeInterop.NonCopyable* a)
    {
    }

    /// <summary>
    /// The type tag is the 4-byte int at offset 0 of the variant.
    /// </summary>
    internal static unsafe NativeInterop.types.variant_t.valtype_t GetVariantType(NativeInterop.types.variant_t* a)
    {
        return (NativeInterop.types.variant_t.valtype_t)(*(int*)a);
    }

    /// <summary>
    /// Stores the variant's address in the visitor; SetVariantNullVisit later reads it back from
    /// this same field.
    /// </summary>
    internal static unsafe NativeInterop.types.variant_t.init_variant_visitor* InitializeVariantVisitor(NativeInterop.types.variant_t.init_variant_visitor* a, NativeInterop.types.variant_t* self)
    {
        *(int*)a = (int)self;
        return a;
    }

    internal static unsafe void ResetVariantVisitor(NativeInterop.types.variant_t.init_variant_visitor* a)
    {
    }

    /// <summary>
    /// Each typed accessor from here to GetVariantTvPointerRef returns the payload address at
    /// offset 8 without checking the tag, so the caller must know which type the variant holds.
    /// </summary>
    internal static unsafe NativeInterop.types.empty_t* GetVariantEmptyPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.empty_t*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.empty_t* CastVariantEmptyPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.empty_t*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.empty_t** GetVariantEmptyPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.empty_t**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.empty_t** CastVariantEmptyPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.empty_t**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.null_t* GetVariantNullPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.null_t*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.null_t* CastVariantNullPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.null_t*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.null_t** GetVariantNullPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.null_t**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.null_t** CastVariantNullPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.null_t**)((nint)v + 8);
    }

    /// <summary>
    /// The Get and Cast forms return the same address; the Ref forms only change the pointer level
    /// of the result type.
    /// </summary>
    internal static unsafe bool* GetVariantBoolPointer(NativeInterop.types.variant_t* v)
    {
        return (bool*)((nint)v + 8);
    }

    internal static unsafe bool* CastVariantBoolPointer(NativeInterop.types.variant_t* v)
    {
        return (bool*)((nint)v + 8);
    }

    internal static unsafe bool** GetVariantBoolPointerRef(NativeInterop.types.variant_t* v)
    {
        return (bool**)((nint)v + 8);
    }

    internal static unsafe bool** CastVariantBoolPointerRef(NativeInterop.types.variant_t* v)
    {
        return (bool**)((nint)v + 8);
    }

    internal static unsafe sbyte* GetVariantSBytePointer(NativeInterop.types.variant_t* v)
    {
        return (sbyte*)((nint)v + 8);
    }

    internal static unsafe sbyte* CastVariantSBytePointer(NativeInterop.types.variant_t* v)
    {
        return (sbyte*)((nint)v + 8);
    }

    internal static unsafe sbyte** GetVariantSBytePointerRef(NativeInterop.types.variant_t* v)
    {
        return (sbyte**)((nint)v + 8);
    }

    internal static unsafe sbyte** CastVariantSBytePointerRef(NativeInterop.types.variant_t* v)
    {
        return (sbyte**)((nint)v + 8);
    }

    internal static unsafe short* GetVariantShortPointer(NativeInterop.types.variant_t* v)
    {
        return (short*)((nint)v + 8);
    }

    internal static unsafe short* CastVariantShortPointer(NativeInterop.types.variant_t* v)
    {
        return (short*)((nint)v + 8);
    }

    internal static unsafe short** GetVariantShortPointerRef(NativeInterop.types.variant_t* v)
    {
        return (short**)((nint)v + 8);
    }

    internal static unsafe short** CastVariantShortPointerRef(NativeInterop.types.variant_t* v)
    {
        return (short**)((nint)v + 8);
    }

    /// <summary>
    /// Every width shares the same offset-8 payload, so writing one type overwrites bytes that
    /// another accessor would read.
    /// </summary>
    internal static unsafe int* GetVariantIntPointer(NativeInterop.types.variant_t* v)
    {
        return (int*)((nint)v + 8);
    }

    internal static unsafe int* CastVariantIntPointer(NativeInterop.types.variant_t* v)
    {
        return (int*)((nint)v + 8);
    }

    internal static unsafe int** GetVariantIntPointerRef(NativeInterop.types.variant_t* v)
    {
        return (int**)((nint)v + 8);
    }

    internal static unsafe int** CastVariantIntPointerRef(NativeInterop.types.variant_t* v)
    {
        return (int**)((nint)v + 8);
    }

    internal static unsafe long* GetVariantLongPointer(NativeInterop.types.variant_t* v)
    {
        return (long*)((nint)v + 8);
    }

    internal static unsafe long* CastVariantLongPointer(NativeInterop.types.variant_t* v)
    {
        return (long*)((nint)v + 8);
    }

    internal static unsafe long** GetVariantLongPointerRef(NativeInterop.types.variant_t* v)
    {
        return (long**)((nint)v + 8);
    }

    internal static unsafe long** CastVariantLongPointerRef(NativeInterop.types.variant_t* v)
    {
        return (long**)((nint)v + 8);
    }

    internal static unsafe byte* GetVariantBytePointer(NativeInterop.types.variant_t* v)
    {
        return (byte*)((nint)v + 8);
    }

    internal static unsafe byte* CastVariantBytePointer(NativeInterop.types.variant_t* v)
    {
        return (byte*)((nint)v + 8);
    }

    internal static unsafe byte** GetVariantBytePointerRef(NativeInterop.types.variant_t* v)
    {
        return (byte**)((nint)v + 8);
    }

    internal static unsafe byte** CastVariantBytePointerRef(NativeInterop.types.variant_t* v)
    {
        return (byte**)((nint)v + 8);
    }

    internal static unsafe ushort* GetVariantUShortPointer(NativeInterop.types.variant_t* v)
    {
        return (ushort*)((nint)v + 8);
    }

    internal static unsafe ushort* CastVariantUShortPointer(NativeInterop.types.variant_t* v)
    {
        return (ushort*)((nint)v + 8);
    }

    internal static unsafe ushort** GetVariantUShortPointerRef(NativeInterop.types.variant_t* v)
    {
        return (ushort**)((nint)v + 8);
    }

    internal static unsafe ushort** CastVariantUShortPointerRef(NativeInterop.types.variant_t* v)
    {
        return (ushort**)((nint)v + 8);
    }

    internal static unsafe uint* GetVariantUIntPointer(NativeInterop.types.variant_t* v)
    {
        return (uint*)((nint)v + 8);
    }

    internal static unsafe uint* CastVariantUIntPointer(NativeInterop.types.variant_t* v)
    {
        return (uint*)((nint)v + 8);
    }

    internal static unsafe uint** GetVariantUIntPointerRef(NativeInterop.types.variant_t* v)
    {
        return (uint**)((nint)v + 8);
    }

    internal static unsafe uint** CastVariantUIntPointerRef(NativeInterop.types.variant_t* v)
    {
        return (uint**)((nint)v + 8);
    }

    internal static unsafe ulong* GetVariantULongPointer(NativeInterop.types.variant_t* v)
    {
        return (ulong*)((nint)v + 8);
    }

    internal static unsafe ulong* CastVariantULongPointer(NativeInterop.types.variant_t* v)
    {
        return (ulong*)((nint)v + 8);
    }

    internal static unsafe ulong** GetVariantULongPointerRef(NativeInterop.types.variant_t* v)
    {
        return (ulong**)((nint)v + 8);
    }

    internal static unsafe ulong** CastVariantULongPointerRef(NativeInterop.types.variant_t* v)
    {
        return (ulong**)((nint)v + 8);
    }

    /// <summary>
    /// The date-time accessors follow the same pattern, with the payload at offset 8.
    /// </summary>
    internal static unsafe datetime_t* GetVariantDateTimePointer(NativeInterop.types.variant_t* v)
    {
        return (datetime_t*)((nint)v + 8);
    }

    internal static unsafe datetime_t* CastVariantDateTimePointer(NativeInterop.types.variant_t* v)
    {
        return (datetime_t*)((nint)v + 8);
    }

    internal static unsafe datetime_t** GetVariantDateTimePointerRef(NativeInterop.types.variant_t* v)
    {
        return (datetime_t**)((nint)v + 8);
    }

    internal static unsafe datetime_t** CastVariantDateTimePointerRef(NativeInterop.types.variant_t* v)
    {
        return (datetime_t**)((nint)v + 8);
    }

    internal static unsafe double* GetVariantDoublePointer(NativeInterop.types.variant_t* v)
    {
        return (double*)((nint)v + 8);
    }

    internal static unsafe double* CastVariantDoublePointer(NativeInterop.types.variant_t* v)
    {
        return (double*)((nint)v + 8);
    }

    internal static unsafe double** GetVariantDoublePointerRef(NativeInterop.types.variant_t* v)
    {
        return (double**)((nint)v + 8);
    }

    internal static unsafe double** CastVariantDoublePointerRef(NativeInterop.types.variant_t* v)
    {
        return (double**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.eu* GetVariantEuPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.eu*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.eu* CastVariantEuPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.eu*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.eu** GetVariantEuPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.eu**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.eu** CastVariantEuPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.eu**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.gh* GetVariantGhPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.gh*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.gh* CastVariantGhPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.gh*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.gh** GetVariantGhPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.gh**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.gh** CastVariantGhPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.gh**)((nint)v + 8);
    }

    /// <summary>
    /// Returns the payload as a string buffer laid out in place inside the variant.
    /// </summary>
    internal static unsafe NativeInterop.types.StringBuffer* GetVariantFvPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.StringBuffer*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.StringBuffer* CastVariantFvPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.StringBuffer*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.StringBuffer** GetVariantFvPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.StringBuffer**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.StringBuffer** CastVariantFvPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.StringBuffer**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.FixedBlock16* GetVariantGlPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.FixedBlock16*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.FixedBlock16* CastVariantGlPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.FixedBlock16*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.FixedBlock16** GetVariantGlPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.FixedBlock16**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.FixedBlock16** CastVariantGlPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.FixedBlock16**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.gn* GetVariantGnPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.gn*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.gn* CastVariantGnPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.gn*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.gn** GetVariantGnPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.gn**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.types.gn** CastVariantGnPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.types.gn**)((nint)v + 8);
    }

    /// <summary>
    /// Views the payload as a 12-byte record, the layout that ReleaseOptionalBuffer and
    /// AssignFromBuffer work with.
    /// </summary>
    internal static unsafe NativeInterop.FixedRecord12* GetVariantTvPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.FixedRecord12*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.FixedRecord12* CastVariantTvPointer(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.FixedRecord12*)((nint)v + 8);
    }

    internal static unsafe NativeInterop.FixedRecord12** GetVariantTvPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.FixedRecord12**)((nint)v + 8);
    }

    internal static unsafe NativeInterop.FixedRecord12** CastVariantTvPointerRef(NativeInterop.types.variant_t* v)
    {
        return (NativeInterop.FixedRecord12**)((nint)v + 8);
    }

    /// <summary>
    /// Reads the same first field as GetAllocator under another pointer type.
    /// </summary>
    internal static unsafe NativeInterop.mp.mq* GetAllocatorImpl(NativeInterop.mp* a)
    {
        return (NativeInterop.mp.mq*)(*(int*)a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAllocatorNull(NativeInterop.mp* a)
    {
        return *(int*)a == 0;
    }

    /// <summary>
    /// The small-string layout keeps its length at offset 20 and its capacity at offset 24.
    /// </summary>
    internal static unsafe uint GetStringLength(Std.vc* a)
    {
        return (uint)(*(int*)((nint)a + 20));
    }

    internal static unsafe NativeInterop.ITracer* GetTracerInterface(NativeInterop.gj* a)
    {
        return (NativeInterop.ITracer*)(*(int*)a);
    }

    internal static unsafe NativeInterop.types.ByteBlockInfo* CastToNativeFrame(NativeInterop.types.gh* a)
    {
        return (NativeInterop.types.ByteBlockInfo*)a;
    }

    internal static unsafe void NoOpReleaseGh(NativeInterop.types.gh* a)
    {
    }

    /// <summary>
    /// Below a capacity of 8 the text sits inline in the 16 bytes starting at offset 4; at 8 or
    /// more those bytes hold a pointer to separate storage.
    /// </summary>
    internal static unsafe ushort* GetStringBufferPointer(Std.vc* a)
    {
        return (uint)(*(int*)((nint)a + 24)) >= 8 ? ((ushort*)(*(int*)((nint)a + 4))) : ((ushort*)((nint)a + 4));
    }

    internal static unsafe NativeInterop.pw* InitializeEmptyBuffer(NativeInterop.pw* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Calls czn only when the buffer handle in the first field is nonzero, so an empty record
    /// needs no release.
    /// </summary>
    internal static unsafe void ReleaseOptionalBuffer(NativeInterop.FixedRecord12* a)
    {
        if (*(int*)a != 0)
        {
            czn((NativeInterop.pw*)a);
        }
    }

    internal static unsafe NativeInterop.types.ByteBlockInfo* AsNativeFrameHandle(NativeInterop.types.gh* a)
    {
        return (NativeInterop.types.ByteBlockInfo*)a;
    }

    /// <summary>
    /// Returns a fixed value and never reads a.
    /// </summary>
    internal static unsafe uint GetMaxIndexValue(NativeInterop.types.gh* a)
    {
        return 4294967294u;
    }

    internal static void NoOpStub()
    {
    }

    /// <summary>
    /// The byte version of InitializeInlineBuffer: data points 16 bytes into the struct, the length
    /// is 0 and the capacity field is 15.
    /// </summary>
    internal static unsafe void InitializeLargeInlineBuffer(NativeInterop.types.ByteRangeView* a)
    {
        *(int*)a = (int)((nint)a + 16);
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 15;
    }

    /// <summary>
    /// Writes the new length, then a zero unit at that index; _Newsize must not exceed the capacity
    /// because the terminator is written without a check, and for example 5 places the zero 10
    /// bytes into the data.
    /// </summary>
    internal static unsafe void ResizeStringBuffer(Std.vc* a, uint _Newsize)
    {
        *(int*)((nint)a + 20) = (int)_Newsize;
        // Picks inline or separate storage by the same capacity test as GetStringBufferPointer, so
        // the terminator lands where the text actually lives.
        ushort* ptr = ((uint)(*(int*)((nint)a + 24)) >= 8) ? ((ushort*)(*(int*)((nint)a + 4))) : ((ushort*)((nint)a + 4));
        *(short*)((nint)ptr + (int)(_Newsize * 2u)) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasBufferAllocated(NativeInterop.pw* a)
    {
        return *(int*)a != 0;
    }

    /// <summary>
    /// Zeroes three fields without releasing anything, just as ResetStringStruct does.
    /// </summary>
    internal static unsafe NativeInterop.types.ByteBlockView* ResetNbBuffer(NativeInterop.types.ByteBlockView* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe void ClearNbBuffer(NativeInterop.types.ByteBlockView* a)
    {
        cpq(a);
    }

    internal static unsafe sbyte* GetInlineSByteBuffer(NativeInterop.types.ByteRangeView* a)
    {
        return (sbyte*)((nint)a + 16);
    }

    /// <summary>
    /// Uses the same three-field view layout as InitializeStringView, here with byte data.
    /// </summary>
    internal static unsafe void InitializeNfView(NativeInterop.types.ByteBlockInfo* a, sbyte* first, uint n)
    {
        *(int*)a = (int)first;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = (int)n;
    }

    internal static unsafe ushort* GetStringDataPointer(Std.vc* a)
    {
        return (uint)(*(int*)((nint)a + 24)) >= 8 ? ((ushort*)(*(int*)((nint)a + 4))) : ((ushort*)((nint)a + 4));
    }

    /// <summary>
    /// Removes up to _Count units starting at _Off, shifts the tail left and rewrites the
    /// terminator; it returns a for chaining.
    /// </summary>
    internal static unsafe Std.vc* EraseStringRange(Std.vc* a, uint _Off, uint _Count)
    {
        // An offset past the current length goes to dup() before any other work.
        if ((uint)(*(int*)((nint)a + 20)) < _Off)
        {
            dup();
        }

        // Clamps the count to the units left after _Off; for example length 10, _Off 3 and _Count
        // 20 gives num 7, so _Count becomes 7.
        uint num = (uint)(*(int*)((nint)a + 20)) - _Off;
        if (num < _Count)
        {
            _Count = num;
        }

        // A zero count leaves the contents and length untouched.
        if (_Count != 0)
        {
            ushort* ptr = (8 <= (uint)(*(int*)((nint)a + 24))) ? ((ushort*)(*(int*)((nint)a + 4))) : ((ushort*)((nint)a + 4));
            // Moves the num - _Count units that follow the removed span; with length 10, _Off 2
            // and _Count 3 this moves 5 units from index 5 to index 2.
            memmove(ptr + _Off, ptr + _Off + _Count, (num - _Count) * 2);
            uint num2 = (uint)(*(int*)((nint)a + 20)) - _Count;
            *(int*)((nint)a + 20) = (int)num2;
            // In that example the new length is 7 and a zero is written at index 7.
            ptr[num2] = 0;
        }

        return a;
    }

    /// <summary>
    /// Returns a fixed value and never reads a.
    /// </summary>
    internal static unsafe uint GetStringMaxSize(Std.vc* a)
    {
        return 2147483646u;
    }

    internal static unsafe uint GetAllocatorMaxSize(NativeInterop.od* a)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Only the tag is written; the value argument is not read and the payload bytes are left as
    /// they were.
    /// </summary>
    internal static unsafe void SetVariantEmpty(NativeInterop.types.variant_t* a, NativeInterop.types.empty_t* value)
    {
        *(int*)a = 0;
    }

    /// <summary>
    /// Passes the visitor and the variant to ddb, visitor first.
    /// </summary>
    internal static unsafe void VisitVariant(NativeInterop.types.variant_t* a, NativeInterop.types.variant_t.init_variant_visitor* visitor)
    {
        ddb(visitor, a);
    }

    /// <summary>
    /// The source record holds a buffer handle at 0, a descriptor pointer at 4 and an allocator at
    /// 8, as GetBufferHandle, GetSerDescriptor and GetBufferAllocator show.
    /// </summary>
    internal static unsafe void AssignFromBuffer(NativeInterop.FixedRecord12* a, NativeInterop.pw* from, NativeInterop.mp* alloc)
    {
        uint num = (uint)(*(int*)from);
        // A zero source handle means the source is empty, so the target only releases what it
        // already holds.
        if (num == 0)
        {
            if (*(int*)a != 0)
            {
                czn((NativeInterop.pw*)a);
            }
        }
        else
        {
            // The supplied allocator is used when its first field is nonzero; otherwise the
            // allocator embedded in the source record at offset 8 is used.
            NativeInterop.mp* allocator = (*(int*)alloc == 0) ? ((NativeInterop.mp*)((nint)from + 8)) : alloc;
            dda(a, (void*)num, (NativeInterop.SerObjDescriptor*)(*(int*)((nint)from + 4)), allocator);
        }
    }

    /// <summary>
    /// Ignores _Size and copies exactly _Count units, or 2 * _Count bytes, through memmove.
    /// </summary>
    internal static unsafe ushort* CopyWideChars(ushort* _First1, uint _Size, ushort* _First2, uint _Count)
    {
        memmove(_First1, _First2, _Count * 2);
        return _First1;
    }

    internal static unsafe void* GetBufferHandle(NativeInterop.pw* a)
    {
        return (void*)(*(int*)a);
    }

    internal static unsafe NativeInterop.SerObjDescriptor* GetSerDescriptor(NativeInterop.pw* a)
    {
        return (NativeInterop.SerObjDescriptor*)(*(int*)((nint)a + 4));
    }

    internal static unsafe NativeInterop.mp* GetBufferAllocator(NativeInterop.pw* a)
    {
        return (NativeInterop.mp*)((nint)a + 8);
    }

    /// <summary>
    /// The visitor's first field holds the variant pointer set by InitializeVariantVisitor; the
    /// null value is copied into the payload slot at offset 8 and the tag is then set to 16385.
    /// </summary>
    internal static unsafe void SetVariantNullVisit(NativeInterop.types.variant_t.init_variant_visitor* a, NativeInterop.types.null_t** t)
    {
        NativeInterop.types.variant_t* variant = (NativeInterop.types.variant_t*)(*(int*)a);
        NativeInterop.types.null_t** slot = (NativeInterop.types.null_t**)((nint)variant + 8);
        if (slot != null)
        {
            *slot = *t;
        }

        *(int*)variant = 16385;
    }
}
