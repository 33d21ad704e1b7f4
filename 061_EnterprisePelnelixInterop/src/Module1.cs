/*
 * Helpers that read and write native structures by fixed byte offsets on a layout with 4-byte
 * pointers: string buffers and views, interface slots, one-byte disposed flags on wrapper handles,
 * and vector-like storage. Vector storage keeps a container word at offset 0, an allocator at 8,
 * and first, last and end pointers at 12, 16 and 20. Allocate* fills those pointers, Get*Size,
 * Get*At and the iterator helpers read them, and Free* releases the buffer and zeroes them, so
 * Allocate must come before element access. Handle wrappers keep a disposed flag at a per-type
 * offset: ThrowIf* and Get*Checked reject a set flag, and Mark* sets it but throws if it was
 * already set. CreateAuxHolder* and ReleaseContHolder* pair up around a 4-byte block that points
 * back at its holder.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Offset 4 holds the current length. Growing passes bfb the number of extra units and the old
    /// length; shrinking only rewrites the length word and leaves the data untouched. Example:
    /// going from 5 to 8 calls bfb(a, 0, 3, 0, 5), while going from 8 to 5 just stores 5.
    /// </summary>
    internal static unsafe void SetStringLength(Native.types.NativeBuffer32* a, uint new_size)
    {
        uint length = *(uint*)((byte*)a + 4);
        if (new_size > length)
        {
            bfb(a, 0, new_size - length, 0u, length);
        }
        else
        {
            *(uint*)((byte*)a + 4) = new_size;
        }
    }

    /// <summary>
    /// Copies n 16-bit units, so the byte count is n shifted left by one: n = 3 moves 6 bytes.
    /// memmove tolerates overlapping ranges. The destination is returned so calls can chain.
    /// </summary>
    internal static unsafe ushort* CopyChars(ushort* s, ushort* p, uint n)
    {
        memmove(s, p, n << 1);
        return s;
    }

    internal static unsafe ushort* ToCharPointer(IntPtr intPtr)
    {
        return (ushort*)intPtr.ToPointer();
    }

    /// <summary>
    /// Marshal.StringToHGlobalUni allocates unmanaged memory that the caller must later free with
    /// Marshal.FreeHGlobal. The second argument is not read.
    /// </summary>
    internal static unsafe ushort* StringToHGlobalShim(string @string, ushort unused)
    {
        return (ushort*)Marshal.StringToHGlobalUni(@string).ToPointer();
    }

    /// <summary>
    /// No copy is made; the returned view aliases the same memory as the buffer.
    /// </summary>
    internal static unsafe Native.types.StringView* AsStringView(Native.types.NativeBuffer32* a)
    {
        return (Native.types.StringView*)a;
    }

    internal static unsafe ushort* GetStringData(Native.types.NativeBuffer32* a)
    {
        // The data pointer is the first word of the buffer.
        return *(ushort**)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsHeapAllocated(Native.types.InlineString* a)
    {
        // True only when the word at offset 8 is nonzero and the data pointer at offset 0 no
        // longer points at the inline area at offset 16. Right after InitInlineBuffer the word is
        // 7 and the pointer is the inline area, so the result is false.
        return *(uint*)((byte*)a + 8) > 0u && *(byte**)a != (byte*)a + 16;
    }

    internal static unsafe void AssignExternalString(Native.types.ExternalString* a, ushort* data, Native.Allocator* alloc, uint size)
    {
        // bfj runs on the old contents before the data pointer, allocator and size are overwritten
        // at offsets 0, 4 and 8.
        bfj(a);
        *(ushort**)a = data;
        *(Native.Allocator**)((byte*)a + 4) = alloc;
        *(uint*)((byte*)a + 8) = size;
    }

    internal static unsafe uint GetViewLength(Native.types.StringView* a)
    {
        // The length lives at offset 8, the field AssignView writes. AssignView zeroes offset 4.
        return *(uint*)((byte*)a + 8);
    }

    internal static unsafe void AssignView(Native.types.StringView* a, ushort* first, uint n)
    {
        *(ushort**)a = first;
        *(int*)((byte*)a + 4) = 0;
        *(uint*)((byte*)a + 8) = n;
    }

    /// <summary>
    /// Inline storage starts 16 bytes in, after the pointer and two count words.
    /// </summary>
    internal static unsafe ushort* GetInlineBuffer(Native.types.InlineString* a)
    {
        return (ushort*)((byte*)a + 16);
    }

    /// <summary>
    /// Points the data pointer at the inline area, sets offset 4 to 0 and offset 8 to 7.
    /// IsHeapAllocated then reports false until the pointer is replaced.
    /// </summary>
    internal static unsafe void InitInlineBuffer(Native.types.InlineString* a)
    {
        *(byte**)a = (byte*)a + 16;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 7;
    }

    internal static void DoNothing()
    {
    }

    internal static unsafe void ReleaseEmptyString(Native.types.NativeBuffer32* a)
    {
    }

    internal static unsafe Native.types.StringView* AsStringRange(Native.types.NativeBuffer32* a)
    {
        return (Native.types.StringView*)a;
    }

    internal static unsafe void StoreChar(ushort* c, ushort d)
    {
        *c = d;
    }

    /// <summary>
    /// The handle is reinterpreted as a buffer and passed to bfo.
    /// </summary>
    internal static unsafe void ReleaseStringHandle(StringHandle* a)
    {
        bfo((Native.types.NativeBuffer32*)a);
    }

    /// <summary>
    /// A null slot is the empty state. Afterwards GetKasHandleTarget returns null and
    /// GetKasHandleSlot gives the address where a new interface pointer can be stored. Returns a
    /// for chaining.
    /// </summary>
    internal static unsafe Native.KasHandle* ClearKasHandle(Native.KasHandle* a)
    {
        *(void**)a = null;
        return a;
    }

    internal static unsafe kas_engine.IKASDataBase* GetKasHandleTarget(Native.KasHandle* a)
    {
        return *(kas_engine.IKASDataBase**)a;
    }

    /// <summary>
    /// Returns the address of the slot, not its contents, so a callee can store an interface
    /// pointer straight into the handle.
    /// </summary>
    internal static unsafe kas_engine.IKASDataBase** GetKasHandleSlot(Native.KasHandle* a)
    {
        return (kas_engine.IKASDataBase**)a;
    }

    internal static unsafe uint GetPrecisionDigits(Native.detail.TraceStream* a)
    {
        // Masking with 3584 keeps three flag bits of the word at offset 16. A masked value of 1024
        // returns 8, 2048 returns 16, and anything else returns 10, including 0 or several bits
        // set together. Example: 0x0A00 masks to 2560, which matches neither case, so the result
        // is 10.
        uint baseField = *(uint*)((byte*)a + 16) & 3584u;
        if (baseField != 1024u)
        {
            return baseField == 2048u ? 16u : 10u;
        }
        return 8u;
    }

    /// <summary>
    /// Passes n to bgi and returns the stream so calls can chain. ApplyWidthAlias does exactly the
    /// same.
    /// </summary>
    internal static unsafe Native.detail.TraceStream* ApplyWidth(Native.detail.TraceStream* os, int n)
    {
        bgi(os, n);
        return os;
    }

    internal static unsafe Native.detail.TraceStream* ApplyWidthAlias(Native.detail.TraceStream* os, int n)
    {
        bgi(os, n);
        return os;
    }

    /// <summary>
    /// Offset 5 is the disposed flag. A first call sets it; a second call throws
    /// ObjectDisposedException instead.
    /// </summary>
    internal static unsafe void MarkAddressAdapterDisposed(PelnelixKasIpAddressNativeAdapter* a)
    {
        byte* disposed = (byte*)a + 5;
        if (*disposed != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        *disposed = 1;
    }

    internal static unsafe void MarkConfigAdapterDisposed(ConfigNativeAdapter* a)
    {
        // Config adapters keep the flag at offset 56, the same offset ConfigHandle uses.
        byte* disposed = (byte*)a + 56;
        if (*disposed != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        *disposed = 1;
    }

    /// <summary>
    /// The filter option set sits 56 bytes into the check parameters and is handed to bhn.
    /// </summary>
    internal static unsafe void ReleaseCheckParameters(kas_engine.IKASSession.CheckParameters* a)
    {
        bhn((Native.types.FilterOptionSet*)((byte*)a + 56));
    }

    internal static unsafe Native.types.ElementVector* ConstructElementVector(Native.types.ElementVector* b, Native.ElementSource* a)
    {
        // bjo initializes the storage through its base view; b is returned for chaining.
        bjo((Native.types.VectorBase*)b, a);
        return b;
    }

    internal static unsafe uint GetElementCount(Native.types.ElementVector* a)
    {
        // The count is the byte distance from begin (offset 0) to end (offset 4), shifted right by
        // 5 for 32-byte elements; the subtraction binds before the shift. Example: 0x1000 to
        // 0x1060 is 96 bytes, which gives 3 elements.
        return (uint)(*(int*)((byte*)a + 4) - *(int*)a >> 5);
    }

    internal static unsafe Native.types.Element* GetElementAt(Native.types.ElementVector* a, uint n)
    {
        // There is no bounds check, so n must be below GetElementCount. Index 2 lands 64 bytes
        // past the first element.
        return (Native.types.Element*)(*(byte**)a + n * 32u);
    }

    internal static unsafe Native.types.DequeHeader* ConstructDequeHeader(Native.types.DequeHeader* b, Native.DequeSource* a)
    {
        bjs((Native.types.DequeBase*)b, a);
        return b;
    }

    internal static unsafe Native.types.FilterOptionSet* ConstructSetHeader(Native.types.FilterOptionSet* b, Native.Allocator2* a)
    {
        bjx((Native.types.SetBase*)b, a);
        return b;
    }

    internal static unsafe kas_engine.EKAKASFilterCheckOption* GetSetItemAt(Native.types.FilterOptionSet* a, uint n)
    {
        // Items are 8 bytes apart and unchecked; n = 3 reads 24 bytes in.
        return (kas_engine.EKAKASFilterCheckOption*)(*(byte**)a + n * 8u);
    }

    internal static unsafe void MarkIPAddressDisposed(IPAddressHandle* a)
    {
        // This is the same flag at offset 5 that ThrowIfIPAddressDisposed and GetIPAddressChecked
        // test.
        if (*((byte*)a + 5) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        *((byte*)a + 5) = 1;
    }

    internal static unsafe kas_engine.EKAKASIPAddress* GetIPAddressChecked(IPAddressHandle* a)
    {
        if (*((byte*)a + 5) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        // The engine value sits at the start of the handle, so after the disposed check the handle
        // pointer itself is returned, reinterpreted.
        return (kas_engine.EKAKASIPAddress*)a;
    }

    internal static unsafe void MarkEnvelopeDisposed(EnvelopeHandle* a)
    {
        // Envelope handles keep the flag at offset 36, after the engine value.
        if (*((byte*)a + 36) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        *((byte*)a + 36) = 1;
    }

    internal static unsafe kas_engine.EKAKASEnvelope* GetEnvelopeChecked(EnvelopeHandle* a)
    {
        if (*((byte*)a + 36) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        return (kas_engine.EKAKASEnvelope*)a;
    }

    internal static unsafe Native.types.Element* GetVectorElementAt(std.ElementVectorStorage* a, uint _Pos)
    {
        // The position must be below (last at 16 minus first at 12) divided by 32; otherwise
        // _invalid_parameter_noinfo is called. Example: 96 bytes in use allows positions 0 to 2.
        if (_Pos >= (uint)(*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12) >> 5))
        {
            _invalid_parameter_noinfo();
        }
        return (Native.types.Element*)(*(byte**)((byte*)a + 12) + _Pos * 32u);
    }

    internal static unsafe void ResizeStringPointers(std.PointerVectorStorage* a, uint _Newsize)
    {
        // bid receives the new size and a null third argument.
        bid(a, _Newsize, null);
    }

    internal static unsafe sbyte** GetPointerElementAt(std.PointerVectorStorage* a, uint _Pos)
    {
        // This is the same check with 4-byte pointer entries: 16 bytes in use allows positions 0
        // to 3.
        if (_Pos >= (uint)(*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12) >> 2))
        {
            _invalid_parameter_noinfo();
        }
        return (sbyte**)(*(byte**)((byte*)a + 12) + _Pos * 4u);
    }

    internal static unsafe void MarkConfigDisposed(ConfigHandle* a)
    {
        // The config flag is at offset 56.
        if (*((byte*)a + 56) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        *((byte*)a + 56) = 1;
    }

    internal static unsafe kas_engine.EKAKASConfig* GetConfigChecked(ConfigHandle* a)
    {
        if (*((byte*)a + 56) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        return (kas_engine.EKAKASConfig*)a;
    }

    internal static unsafe void MarkMimeDisposed(MimeHandle* a)
    {
        // The mime flag is at offset 12.
        if (*((byte*)a + 12) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        *((byte*)a + 12) = 1;
    }

    internal static unsafe kas_engine.IKASSession.MimeData* GetMimeChecked(MimeHandle* a)
    {
        if (*((byte*)a + 12) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        return (kas_engine.IKASSession.MimeData*)a;
    }

    internal static unsafe void MarkOptionDisposed(OptionHandle* a)
    {
        // The option flag is at offset 8.
        if (*((byte*)a + 8) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        *((byte*)a + 8) = 1;
    }

    internal static unsafe kas_engine.EKAKASFilterCheckOption* GetOptionChecked(OptionHandle* a)
    {
        if (*((byte*)a + 8) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        return (kas_engine.EKAKASFilterCheckOption*)a;
    }

    /// <summary>
    /// The null slot is the empty state that GetKasListNode reads and GetKasListSlot lets a callee
    /// fill.
    /// </summary>
    internal static unsafe Native.KasListHandle* InitKasList(Native.KasListHandle* a)
    {
        *(void**)a = null;
        return a;
    }

    internal static unsafe Native.KasListHandle.KasListNode* GetKasListNode(Native.KasListHandle* a)
    {
        return *(Native.KasListHandle.KasListNode**)a;
    }

    internal static unsafe kas_engine.IWeightBasedKASList** GetKasListSlot(Native.KasListHandle* a)
    {
        return (kas_engine.IWeightBasedKASList**)a;
    }

    /// <summary>
    /// Same pattern as InitKasList, applied to the simple list.
    /// </summary>
    internal static unsafe Native.NativeAddressList* InitSimpleList(Native.NativeAddressList* a)
    {
        *(void**)a = null;
        return a;
    }

    internal static unsafe Native.NativeAddressList.SimpleListNode* GetSimpleListNode(Native.NativeAddressList* a)
    {
        return *(Native.NativeAddressList.SimpleListNode**)a;
    }

    internal static unsafe kas_engine.ISimpleKASList** GetSimpleListSlot(Native.NativeAddressList* a)
    {
        return (kas_engine.ISimpleKASList**)a;
    }

    internal static unsafe FilterCheckOptionNativeAdapter* GetFilterOptionAt(std.FilterVectorStorage* a, uint _Pos)
    {
        // Entries are 12 bytes, which is not a power of two, so the count uses division rather
        // than a shift. Example: 36 bytes in use gives 3 entries and allows positions 0 to 2.
        if (_Pos >= (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) / 12))
        {
            _invalid_parameter_noinfo();
        }
        return (FilterCheckOptionNativeAdapter*)(*(byte**)((byte*)a + 12) + _Pos * 12u);
    }

    internal static unsafe void ReleaseContHolderA(std.ContHolderA* a)
    {
        // The first word holds the block made by CreateAuxHolderA; delete frees it.
        delete(*(void**)a);
    }

    internal static unsafe void ReleaseContHolderB(std.ContHolderB* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe void ReleaseContHolderC(std.ContHolderC* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe void ReleaseContHolderD(std.ContHolderD* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe void MarkFilterAdapterDisposed(FilterCheckOptionNativeAdapter* a)
    {
        byte* disposed = (byte*)a + 8;
        if (*disposed != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
        *disposed = 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateCharBuffer(std.CharBuffer* a, uint _Capacity)
    {
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        // The three pointers are zeroed first, so a zero capacity returns false with empty storage
        // and no allocation.
        if (_Capacity == 0u)
        {
            return false;
        }
        if (uint.MaxValue < _Capacity)
        {
            brw();
        }
        // bsa allocates through the allocator at offset 8. First and last both start at the
        // buffer, meaning nothing is in use yet, and end marks capacity: 16 bytes gives end =
        // buffer + 16.
        byte* buffer = bsa((std.NativeCopyMarker*)((byte*)a + 8), _Capacity);
        *(byte**)((byte*)a + 12) = buffer;
        *(byte**)((byte*)a + 16) = buffer;
        *(byte**)((byte*)a + 20) = buffer + _Capacity;
        return true;
    }

    internal static unsafe void FreeCharBuffer(std.CharBuffer* a)
    {
        // Only a non-null buffer is deleted. All three pointers are then zeroed, so a repeat call
        // or a later Allocate starts from null pointers.
        void* buffer = *(void**)((byte*)a + 12);
        if (buffer != null)
        {
            delete(buffer);
        }
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
    }

    internal static unsafe std.ContHolderA* CreateAuxHolderA(std.ContHolderA* a, std.NativeCopyMarker* _Al)
    {
        // Allocates a 4-byte block and stores a pointer back to the holder in it. If @new returns
        // null, the holder records that null.
        void* block = @new(4u);
        if (block != null)
        {
            *(std.ContHolderA**)block = a;
        }
        *(std._Aux_cont**)a = (std._Aux_cont*)block;
        return a;
    }

    internal static unsafe void ReleaseContHolderE(std.ContHolderE* a)
    {
        delete(*(void**)a);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.NativeCopyMarker* GetAllocatorRef(std.NativeCopyMarker* a)
    {
        return a;
    }

    internal static unsafe Native.types.ElementRange* AsElementRange(Native.types.ElementVector* a)
    {
        return (Native.types.ElementRange*)a;
    }

    internal static unsafe Native.types.ElementRange* AsElementRangeAlias(Native.types.ElementVector* a)
    {
        return (Native.types.ElementRange*)a;
    }

    internal static unsafe void ReleaseVectorNoop(Native.types.ElementVector* a)
    {
    }

    internal static unsafe void TrimVectorEnd(Native.types.ElementVector* a)
    {
        // bpc receives the used range from first to last; last is then reset to first, so the
        // count reads zero while the buffer stays allocated.
        bpc(*(Native.types.Element**)a, *(Native.types.Element**)((byte*)a + 4));
        *(int*)((byte*)a + 4) = *(int*)a;
    }

    internal static unsafe void ReleaseDequeNoop(Native.types.DequeHeader* a)
    {
    }

    /// <summary>
    /// Sets end equal to begin without calling anything on the items.
    /// </summary>
    internal static unsafe void TrimDequeEnd(Native.types.DequeHeader* a)
    {
        *(int*)((byte*)a + 4) = *(int*)a;
    }

    internal static unsafe Native.types.FilterOptionRange* AsFilterOptionRange(Native.types.FilterOptionSet* a)
    {
        return (Native.types.FilterOptionRange*)a;
    }

    internal static unsafe void ReleaseSetNoop(Native.types.FilterOptionSet* a)
    {
    }

    internal static unsafe void TrimSetEnd(Native.types.FilterOptionSet* a)
    {
        *(int*)((byte*)a + 4) = *(int*)a;
    }

    internal static unsafe void ThrowIfIPAddressDisposed(IPAddressHandle* a)
    {
        if (*((byte*)a + 5) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
    }

    internal static unsafe void ThrowIfEnvelopeDisposed(EnvelopeHandle* a)
    {
        if (*((byte*)a + 36) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
    }

    internal static unsafe uint GetVectorSize(std.ElementVectorStorage* a)
    {
        // Computes (last - first) / 32, which is the number of elements in use, not the capacity.
        return (uint)(*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12) >> 5);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateElementVector(std.ElementVectorStorage* a, uint _Capacity)
    {
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        // 134217727 is the largest count whose byte size fits in 32 bits: 134217727 * 32 =
        // 4294967264. Larger requests go to blx.
        if (134217727u < _Capacity)
        {
            blx();
        }
        // bma allocates from the allocator at offset 8. End is set _Capacity * 32 bytes past the
        // start.
        Native.types.Element* buffer = bma((std.ElementAllocator*)((byte*)a + 8), _Capacity);
        *(Native.types.Element**)((byte*)a + 12) = buffer;
        *(Native.types.Element**)((byte*)a + 16) = buffer;
        *(byte**)((byte*)a + 20) = (byte*)buffer + _Capacity * 32u;
        return true;
    }

    internal static unsafe void FreeElementVector(std.ElementVectorStorage* a)
    {
        Native.types.Element* first = *(Native.types.Element**)((byte*)a + 12);
        if (first != null)
        {
            // The used range [first, last) and the allocator go to bof before the buffer is
            // deleted. Swapping these two steps would hand bof freed memory.
            bof(first, *(Native.types.Element**)((byte*)a + 16), (std.ElementAllocator*)((byte*)a + 8), default(std._Nonscalar_ptr_iterator_tag));
            delete(*(void**)((byte*)a + 12));
        }
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
    }

    internal static unsafe std.ContHolderB* CreateAuxHolderB(std.ContHolderB* a, std.ElementAllocator* _Al)
    {
        // Same pattern as CreateAuxHolderA. ReleaseContHolderB deletes the block.
        void* block = @new(4u);
        if (block != null)
        {
            *(std.ContHolderB**)block = a;
        }
        *(std._Aux_cont**)a = (std._Aux_cont*)block;
        return a;
    }

    internal static unsafe void ReleaseContHolderF(std.ContHolderF* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe std.ElementAllocator* GetElementAllocatorRef(std.ElementAllocator* a)
    {
        return a;
    }

    internal static unsafe uint GetPointerVectorSize(std.PointerVectorStorage* a)
    {
        // Entries are 4 bytes, so the byte distance is shifted right by 2.
        return (uint)(*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12) >> 2);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatePointerVector(std.PointerVectorStorage* a, uint _Capacity)
    {
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        // 1073741823 * 4 = 4294967292, the largest pointer count whose byte size fits in 32 bits.
        // Larger requests go to bmh.
        if (1073741823u < _Capacity)
        {
            bmh();
        }
        // bmk allocates; end lies _Capacity * 4 bytes past the start.
        sbyte** buffer = bmk((std.PointerAllocator*)((byte*)a + 8), _Capacity);
        *(sbyte***)((byte*)a + 12) = buffer;
        *(sbyte***)((byte*)a + 16) = buffer;
        *(byte**)((byte*)a + 20) = (byte*)buffer + _Capacity * 4u;
        return true;
    }

    internal static unsafe void FreePointerVector(std.PointerVectorStorage* a)
    {
        void* buffer = *(void**)((byte*)a + 12);
        if (buffer != null)
        {
            // The pointer entries are not passed to any per-entry call before the buffer is
            // deleted.
            delete(buffer);
        }
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
    }

    internal static unsafe std.ContHolderC* CreateAuxHolderC(std.ContHolderC* a, std.PointerAllocator* _Al)
    {
        void* block = @new(4u);
        if (block != null)
        {
            *(std.ContHolderC**)block = a;
        }
        *(std._Aux_cont**)a = (std._Aux_cont*)block;
        return a;
    }

    internal static unsafe void ReleaseContHolderG(std.ContHolderG* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe std.PointerAllocator* GetPointerAllocatorRef(std.PointerAllocator* a)
    {
        return a;
    }

    internal static unsafe void ThrowIfConfigDisposed(ConfigHandle* a)
    {
        if (*((byte*)a + 56) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
    }

    internal static unsafe void ThrowIfMimeDisposed(MimeHandle* a)
    {
        if (*((byte*)a + 12) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
    }

    internal static unsafe void ThrowIfOptionDisposed(OptionHandle* a)
    {
        if (*((byte*)a + 8) != 0)
        {
            throw new ObjectDisposedException("Object is disposed");
        }
    }

    internal static unsafe uint GetFilterVectorSize(std.FilterVectorStorage* a)
    {
        return (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) / 12);
    }

    internal static unsafe void FreeFilterVector(std.FilterVectorStorage* a)
    {
        FilterCheckOptionNativeAdapter* first = *(FilterCheckOptionNativeAdapter**)((byte*)a + 12);
        if (first != null)
        {
            // ActivateAdapterRange receives the used range before the buffer is deleted, in the
            // same order FreeElementVector uses.
            ActivateAdapterRange(first, *(FilterCheckOptionNativeAdapter**)((byte*)a + 16), (std.NativeCopyOnly*)((byte*)a + 8));
            delete(*(void**)((byte*)a + 12));
        }
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
    }

    internal static unsafe std.ContHolderD* CreateAuxHolderD(std.ContHolderD* a, std.NativeCopyOnly* _Al)
    {
        void* block = @new(4u);
        if (block != null)
        {
            *(std.ContHolderD**)block = a;
        }
        *(std._Aux_cont**)a = (std._Aux_cont*)block;
        return a;
    }

    internal static unsafe void ReleaseContHolderH(std.ContHolderH* a)
    {
        delete(*(void**)a);
    }

    internal static unsafe std.NativeCopyOnly* GetFilterAllocatorRef(std.NativeCopyOnly* a)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe std.NativeCopyOnly* MergeFilterAllocatorRefs(std.NativeCopyOnly* a, std.NativeCopyOnly* b)
    {
        // b is not read; a is returned.
        return a;
    }

    internal static unsafe std.ContHolderE* CreateAuxHolderE(std.ContHolderE* a, std.NativeCopyMarker* _Al)
    {
        void* block = @new(4u);
        if (block != null)
        {
            *(std.ContHolderE**)block = a;
        }
        *(std._Aux_cont**)a = (std._Aux_cont*)block;
        return a;
    }

    internal static unsafe void ReleaseAuxBlock(std.ContAllocator* a, std._Aux_cont* _Ptr, uint count)
    {
        // count is not read; the block is deleted.
        delete(_Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasVectorElements(Native.types.VectorBase* a)
    {
        // Tests only the first word, which ResetVectorBase zeroes, so the result is false after a
        // reset.
        return *(int*)a != 0;
    }

    internal static unsafe void ResetVectorBase(Native.types.VectorBase* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe uint GetElementRangeCount(Native.types.ElementRange* a)
    {
        // Counts from offset 0 to offset 8, which InitElementRange writes as first + n * 32, so
        // this returns that n. Example: n = 4 gives 128 bytes and a result of 4.
        return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 5);
    }

    internal static unsafe Native.types.IndexRange* AsIndexRange(Native.types.DequeHeader* a)
    {
        return (Native.types.IndexRange*)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasDequeNodes(Native.types.DequeBase* a)
    {
        return *(int*)a != 0;
    }

    internal static unsafe void ResetDequeBase(Native.types.DequeBase* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe uint GetIndexRangeCount(Native.types.IndexRange* a)
    {
        // Same as GetElementRangeCount with 4-byte indices.
        return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasSetNodes(Native.types.SetBase* a)
    {
        return *(int*)a != 0;
    }

    internal static unsafe void ResetSetBase(Native.types.SetBase* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe uint GetFilterRangeCount(Native.types.FilterOptionRange* a)
    {
        // Options are 8 bytes, so 40 bytes gives 5.
        return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 3);
    }

    internal static unsafe std.ElementIterator* GetElementIteratorBegin(std.ElementVectorStorage* a, std.ElementIterator* b)
    {
        // Zeroes the iterator's first word and checks first <= last. It then copies the container
        // word from storage offset 0 into the iterator and stores first at iterator offset 4.
        Native.types.Element* first = *(Native.types.Element**)((byte*)a + 12);
        *(int*)b = 0;
        if (!(first <= *(Native.types.Element**)((byte*)a + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(void**)b = *(void**)a;
        *(Native.types.Element**)((byte*)b + 4) = first;
        return b;
    }

    internal static unsafe std.ElementIterator* GetElementIteratorEnd(std.ElementVectorStorage* a, std.ElementIterator* b)
    {
        // Same as the begin iterator, but holds last, the position just past the elements in use.
        Native.types.Element* last = *(Native.types.Element**)((byte*)a + 16);
        *(int*)b = 0;
        if (!(*(Native.types.Element**)((byte*)a + 12) <= last))
        {
            _invalid_parameter_noinfo();
        }
        *(void**)b = *(void**)a;
        *(Native.types.Element**)((byte*)b + 4) = last;
        return b;
    }

    internal static unsafe uint GetVectorMaxSize(std.ElementVectorStorage* a)
    {
        // A fixed maximum that matches the bound AllocateElementVector checks.
        return 134217727u;
    }

    internal static unsafe void AssignElementRange(std.ElementVectorStorage* a, Native.types.Element* _First, Native.types.Element* _Last)
    {
        // Forwards the range and the allocator at offset 8 to bof, as FreeElementVector does.
        bof(_First, _Last, (std.ElementAllocator*)((byte*)a + 8), default(std._Nonscalar_ptr_iterator_tag));
    }

    internal static unsafe std.ContHolderF* CreateAuxHolderF(std.ContHolderF* a, std.ElementAllocator* _Al)
    {
        void* block = @new(4u);
        if (block != null)
        {
            *(std.ContHolderF**)block = a;
        }
        *(std._Aux_cont**)a = (std._Aux_cont*)block;
        return a;
    }

    internal static unsafe void DeallocateElements(std.ElementAllocator* a, Native.types.Element* _Ptr, uint count)
    {
        // count is not read.
        delete(_Ptr);
    }

    internal static unsafe std.PointerIterator* GetPointerIteratorBegin(std.PointerVectorStorage* a, std.PointerIterator* b)
    {
        sbyte** first = *(sbyte***)((byte*)a + 12);
        *(int*)b = 0;
        if (!(first <= *(sbyte***)((byte*)a + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(void**)b = *(void**)a;
        *(sbyte***)((byte*)b + 4) = first;
        return b;
    }

    internal static unsafe std.PointerIterator* GetPointerIteratorEnd(std.PointerVectorStorage* a, std.PointerIterator* b)
    {
        sbyte** last = *(sbyte***)((byte*)a + 16);
        *(int*)b = 0;
        if (!(*(sbyte***)((byte*)a + 12) <= last))
        {
            _invalid_parameter_noinfo();
        }
        *(void**)b = *(void**)a;
        *(sbyte***)((byte*)b + 4) = last;
        return b;
    }

    internal static unsafe uint GetPointerMaxSize(std.PointerVectorStorage* a)
    {
        return 1073741823u;
    }

    internal static unsafe void AssignPointerRange(std.PointerVectorStorage* a, sbyte** _First, sbyte** _Last)
    {
    }

    internal static unsafe std.ContHolderG* CreateAuxHolderG(std.ContHolderG* a, std.PointerAllocator* _Al)
    {
        void* block = @new(4u);
        if (block != null)
        {
            *(std.ContHolderG**)block = a;
        }
        *(std._Aux_cont**)a = (std._Aux_cont*)block;
        return a;
    }

    internal static unsafe void DeallocatePointers(std.PointerAllocator* a, sbyte** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateFilterVector(std.FilterVectorStorage* a, uint _Capacity)
    {
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        if (_Capacity == 0u)
        {
            return false;
        }
        // 357913941 * 12 = 4294967292 fits in 32 bits, and one more would not. Larger requests go
        // to bnf.
        if (357913941u < _Capacity)
        {
            bnf();
        }
        // bng allocates; end lies _Capacity * 12 bytes past the start.
        FilterCheckOptionNativeAdapter* buffer = bng((std.NativeCopyOnly*)((byte*)a + 8), _Capacity);
        *(FilterCheckOptionNativeAdapter**)((byte*)a + 12) = buffer;
        *(FilterCheckOptionNativeAdapter**)((byte*)a + 16) = buffer;
        *(byte**)((byte*)a + 20) = (byte*)buffer + _Capacity * 12u;
        return true;
    }

    internal static unsafe void AssignFilterRange(std.FilterVectorStorage* a, FilterCheckOptionNativeAdapter* _First, FilterCheckOptionNativeAdapter* _Last)
    {
        // Forwards the range to ActivateAdapterRange with the allocator at offset 8.
        ActivateAdapterRange(_First, _Last, (std.NativeCopyOnly*)((byte*)a + 8));
    }

    internal static unsafe std.ContHolderH* CreateAuxHolderH(std.ContHolderH* a, std.NativeCopyOnly* _Al)
    {
        void* block = @new(4u);
        if (block != null)
        {
            *(std.ContHolderH**)block = a;
        }
        *(std._Aux_cont**)a = (std._Aux_cont*)block;
        return a;
    }

    internal static unsafe void DeallocateFilterOptions(std.NativeCopyOnly* a, FilterCheckOptionNativeAdapter* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Begin and current both start at first. Offset 8 becomes first + n * 32, so n = 2 puts it 64
    /// bytes on.
    /// </summary>
    internal static unsafe void InitElementRange(Native.types.ElementRange* a, Native.types.Element* first, uint n)
    {
        *(Native.types.Element**)a = first;
        *(Native.types.Element**)((byte*)a + 4) = first;
        *(byte**)((byte*)a + 8) = (byte*)first + n * 32u;
    }

    /// <summary>
    /// Same as InitElementRange with a 4-byte stride: n = 3 puts the end 12 bytes on.
    /// </summary>
    internal static unsafe void InitIndexRange(Native.types.IndexRange* a, uint* first, uint n)
    {
        *(uint**)a = first;
        *(uint**)((byte*)a + 4) = first;
        *(byte**)((byte*)a + 8) = (byte*)first + n * 4u;
    }

    /// <summary>
    /// Same as InitElementRange with an 8-byte stride.
    /// </summary>
    internal static unsafe void InitFilterRange(Native.types.FilterOptionRange* a, kas_engine.EKAKASFilterCheckOption* first, uint n)
    {
        *(kas_engine.EKAKASFilterCheckOption**)a = first;
        *(kas_engine.EKAKASFilterCheckOption**)((byte*)a + 4) = first;
        *(byte**)((byte*)a + 8) = (byte*)first + n * 8u;
    }

    /// <summary>
    /// Returns 0 when first is null. Otherwise it measures to offset 20, the end written by
    /// AllocateElementVector, so it counts reserved capacity rather than elements in use. Example:
    /// a capacity of 10 gives 10 even while empty.
    /// </summary>
    internal static unsafe uint GetVectorCount(std.ElementVectorStorage* a)
    {
        int first = *(int*)((byte*)a + 12);
        if (first == 0)
        {
            return 0u;
        }
        return (uint)(*(int*)((byte*)a + 20) - first >> 5);
    }

    internal static unsafe uint GetElementMaxCount(std.ElementAllocator* a)
    {
        return 134217727u;
    }

    /// <summary>
    /// Same as GetVectorCount for 4-byte pointer entries.
    /// </summary>
    internal static unsafe uint GetPointerCount(std.PointerVectorStorage* a)
    {
        int first = *(int*)((byte*)a + 12);
        if (first == 0)
        {
            return 0u;
        }
        return (uint)(*(int*)((byte*)a + 20) - first >> 2);
    }

    /// <summary>
    /// Writes *_Val into each of _Count slots and returns the slot just past the last write. The
    /// value is re-read from _Val on each pass. A count of 0 leaves memory untouched and returns
    /// _Ptr.
    /// </summary>
    internal static unsafe sbyte** CopyPointers(std.PointerVectorStorage* a, sbyte** _Ptr, uint _Count, sbyte** _Val)
    {
        sbyte** slot = _Ptr;
        for (uint remaining = _Count; remaining > 0u; remaining--)
        {
            *slot = *_Val;
            slot++;
        }
        return _Ptr + _Count;
    }

    internal static unsafe uint GetPointerAllocMax(std.PointerAllocator* a)
    {
        return 1073741823u;
    }

    internal static unsafe uint GetFilterAllocMax(std.FilterVectorStorage* a)
    {
        return 357913941u;
    }

    internal static unsafe std.ElementIterator* MakeElementIterator(std.ElementIterator* a, Native.types.Element* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)a = 0;
        // Requires a container, and a position between first and last inclusive, so the end
        // position is allowed. Any failure goes to _invalid_parameter_noinfo.
        if (_Pvector == null || *(Native.types.Element**)((byte*)_Pvector + 12) > _Ptr || !(_Ptr <= *(Native.types.Element**)((byte*)_Pvector + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(void**)a = *(void**)_Pvector;
        *(Native.types.Element**)((byte*)a + 4) = _Ptr;
        return a;
    }

    internal static unsafe std.ElementIterator* AdvanceElementIterator(std.ElementIterator* a, int _Off)
    {
        // bnp moves the iterator by _Off; the iterator is returned for chaining.
        bnp((std.ElementIteratorBase*)a, _Off);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CompareElementIterators(std.ElementIteratorBase* a, std.ElementIteratorBase* _Right)
    {
        // Both iterators must belong to the same non-null container word at offset 0. The result
        // is true when the positions at offset 4 differ, so it answers "not equal".
        void* container = *(void**)a;
        if (container == null || container != *(void**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((byte*)a + 4) != *(void**)((byte*)_Right + 4);
    }

    internal static unsafe std.PointerIterator* MakePointerIterator(std.PointerIterator* a, sbyte** _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)a = 0;
        // Same checks as MakeElementIterator, with pointer entries.
        if (_Pvector == null || *(sbyte***)((byte*)_Pvector + 12) > _Ptr || !(_Ptr <= *(sbyte***)((byte*)_Pvector + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(void**)a = *(void**)_Pvector;
        *(sbyte***)((byte*)a + 4) = _Ptr;
        return a;
    }

    internal static unsafe std.PointerIterator* AdvancePointerIterator(std.PointerIterator* a, int _Off)
    {
        // bns moves the iterator by _Off; the iterator is returned for chaining.
        bns((std.IteratorBase*)a, _Off);
        return a;
    }
}
