/*
 * Reads and writes native tagged-variant storage through raw byte offsets: a 4-byte type tag at
 * offset 0 and a payload slot at offset 8. Most InitVariant* visitor callbacks take the target
 * variant from the visitor's first word and make the same writes as the matching Set* method:
 * first the value or the referenced address into the payload, then the tag. The Get*ValueAddress
 * and Get*ValueRef accessors hand out that same payload slot, typed per kind. The remaining
 * members are small layout helpers for buffers, range views, wide-character copies and iterator
 * comparison, several of which forward to other Module1 routines.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Sets up self from a source record laid out as word 0 (num, which selects the path), word 4
    /// (an extra argument) and an inline block at offset 8; these are the same offsets that
    /// ReadFirstPointer, ReadDescriptor and GetTrailingBlock read. When num is zero, self is handed
    /// to bvu only if its own first word is non-zero. Any other num goes to cah.
    /// </summary>
    internal static unsafe void DispatchInit(Native.NativeBuffer12* self, Native.kp* from, Native.fl* alloc)
    {
        Native.fl* ptr;
        // The word is read as unsigned and passed to cah as a uint, so an int of -1 arrives there
        // as 4294967295.
        uint num = (uint)(*(int*)from);
        int num2;
        // num2 is just num != 0 held as a 0/1 byte; num3 below uses the same pattern for self's
        // first word.
        if (num == 0)
        {
            num2 = 0;
        }
        else
        {
            num2 = 1;
        }
        // Zero source word: nothing is built, and a self whose first word is zero is left exactly
        // as it was.
        if ((byte)num2 == 0)
        {
            int num3;
            if (*(int*)self == 0)
            {
                num3 = 0;
            }
            else
            {
                num3 = 1;
            }
            if ((byte)num3 != 0)
            {
                bvu((Native.kp*)self);
            }
        }
        else
        {
            // alloc is used only when its own first word is non-zero; otherwise the source's
            // inline block at offset 8 stands in. Example: from = {5, 3, ...} with alloc's first
            // word 0 leads to cah(self, 5, 3, from + 8).
            if ((byte)((*(int*)alloc == 0) ? 1 : 0) == 0)
            {
                ptr = alloc;
            }
            else
            {
                ptr = (Native.fl*)((nint)from + 8);
            }
            // cah receives num, the source's second word and the chosen block, in that order.
            cah(self, num, *(int*)((nint)from + 4), ptr);
        }
    }

    /// <summary>
    /// Copies _Count 16-bit characters from _First2 to _First1 with memmove, so overlapping ranges
    /// still copy correctly, and returns the destination so calls can be chained. The destination
    /// must have room for _Count characters, because _Count alone sets how much is moved.
    /// </summary>
    internal unsafe static ushort* CopyWChars(ushort* _First1, uint _Size, ushort* _First2, uint _Count)
    {
        // Shifting left by one turns a character count into a byte count: 3 characters move 6
        // bytes. A count of 2147483648 or more wraps in the uint shift.
        memmove((void*)_First1, (void*)_First2, _Count << 1);
        return _First1;
    }

    /// <summary>
    /// Reads word 0 of the record as a pointer, taking it from a 4-byte int field.
    /// </summary>
    internal static unsafe void* ReadFirstPointer(Native.kp* self)
    {
        return (void*)*(int*)self;
    }

    /// <summary>
    /// Reads the descriptor pointer held in the 4-byte field at offset 4.
    /// </summary>
    internal static unsafe Native.SerObjDescriptor* ReadDescriptor(Native.kp* self)
    {
        return (Native.SerObjDescriptor*)*(int*)((nint)self + 4);
    }

    /// <summary>
    /// Returns an address, not a value: the block lives inside the record itself from offset 8 on,
    /// and it is the block DispatchInit falls back on when alloc's first word is zero.
    /// </summary>
    internal unsafe static Native.fl* GetTrailingBlock(Native.kp* self)
    {
        return (Native.fl*)((nint)self + 8);
    }

    /// <summary>
    /// Stores one signed byte at the target and returns the same pointer so writes can be chained.
    /// </summary>
    internal static unsafe std.rv* WriteChar(std.rv* self, sbyte _Ch)
    {
        *(sbyte*)self = _Ch;
        return self;
    }

    /// <summary>
    /// Visitor callback: the visitor's first word holds the variant to fill. This by-reference form
    /// stores the address held in t, not the null_t it points to, and tags the variant 16385.
    /// </summary>
    internal static unsafe void InitVariantNullRef(Native.types.variant_t.init_variant_visitor* self, Native.types.null_t** t)
    {
        Native.types.null_t** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (Native.types.null_t**)((nint)ptr2 + 8);
        // The guard only skips the payload write; the tag below is written in every case, and it
        // is written after the payload.
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16385;
    }

    /// <summary>
    /// 16384 is the smallest reference tag. Every other reference form's tag is its value form's
    /// tag plus 16384, for example bool 2 and 16386, or vector 4103 and 20487.
    /// </summary>
    internal unsafe static void InitVariantEmptyRef(Native.types.variant_t.init_variant_visitor* self, Native.types.empty_t** t)
    {
        Native.types.empty_t** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (Native.types.empty_t**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16384;
    }

    /// <summary>
    /// Value form: copies the single bool byte that t points to into the payload and tags the
    /// variant 2, so later changes to *t are not seen through the variant.
    /// </summary>
    internal static unsafe void InitVariantBoolPtr(Native.types.variant_t.init_variant_visitor* self, bool* t)
    {
        bool* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (bool*)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *ptr = *t;
        }
        *(int*)ptr2 = 2;
    }

    /// <summary>
    /// Reference form: the payload keeps the address found in *t, so reads through the variant
    /// follow whatever bool lives there. That storage has to stay valid for as long as the variant
    /// is read.
    /// </summary>
    internal static unsafe void InitVariantBoolRef(Native.types.variant_t.init_variant_visitor* self, bool** t)
    {
        bool** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (bool**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16386;
    }

    /// <summary>
    /// Copies one signed byte and tags the variant 3.
    /// </summary>
    internal static unsafe void InitVariantSBytePtr(Native.types.variant_t.init_variant_visitor* self, sbyte* t)
    {
        sbyte* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (sbyte*)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(sbyte*)ptr = *t;
        }
        *(int*)ptr2 = 3;
    }

    /// <summary>
    /// Stores the sbyte's address and tags it 16387, which is 3 plus 16384.
    /// </summary>
    internal static unsafe void InitVariantSByteRef(Native.types.variant_t.init_variant_visitor* self, sbyte** t)
    {
        sbyte** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (sbyte**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16387;
    }

    /// <summary>
    /// Copies two bytes and tags the variant 4.
    /// </summary>
    internal static unsafe void InitVariantShortPtr(Native.types.variant_t.init_variant_visitor* self, short* t)
    {
        short* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (short*)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(short*)ptr = *t;
        }
        *(int*)ptr2 = 4;
    }

    /// <summary>
    /// Stores the short's address with tag 16388.
    /// </summary>
    internal unsafe static void InitVariantShortRef(Native.types.variant_t.init_variant_visitor* self, short** t)
    {
        short** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (short**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16388;
    }

    /// <summary>
    /// Copies four bytes and tags the variant 5.
    /// </summary>
    internal static unsafe void InitVariantIntPtr(Native.types.variant_t.init_variant_visitor* self, int* t)
    {
        int* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (int*)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *t;
        }
        *(int*)ptr2 = 5;
    }

    /// <summary>
    /// Stores the int's address with tag 16389.
    /// </summary>
    internal static unsafe void InitVariantIntRef(Native.types.variant_t.init_variant_visitor* self, int** t)
    {
        int** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (int**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16389;
    }

    /// <summary>
    /// Copies all eight bytes of the long and tags the variant 6.
    /// </summary>
    internal static unsafe void InitVariantLongPtr(Native.types.variant_t.init_variant_visitor* self, long* t)
    {
        long* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (long*)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *ptr = *t;
        }
        *(int*)ptr2 = 6;
    }

    /// <summary>
    /// Stores the long's address with tag 16390.
    /// </summary>
    internal static unsafe void InitVariantLongRef(Native.types.variant_t.init_variant_visitor* self, long** t)
    {
        long** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (long**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16390;
    }

    /// <summary>
    /// Copies one unsigned byte and tags the variant 7.
    /// </summary>
    internal static unsafe void InitVariantBytePtr(Native.types.variant_t.init_variant_visitor* self, byte* t)
    {
        byte* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (byte*)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *ptr = *t;
        }
        *(int*)ptr2 = 7;
    }

    /// <summary>
    /// Stores the byte's address with tag 16391.
    /// </summary>
    internal unsafe static void InitVariantByteRef(Native.types.variant_t.init_variant_visitor* self, byte** t)
    {
        byte** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (byte**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16391;
    }

    /// <summary>
    /// Copies two unsigned bytes and tags the variant 8.
    /// </summary>
    internal static unsafe void InitVariantUShortPtr(Native.types.variant_t.init_variant_visitor* self, ushort* t)
    {
        ushort* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (ushort*)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(ushort*)ptr = *t;
        }
        *(int*)ptr2 = 8;
    }

    /// <summary>
    /// Stores the ushort's address with tag 16392.
    /// </summary>
    internal static unsafe void InitVariantUShortRef(Native.types.variant_t.init_variant_visitor* self, ushort** t)
    {
        ushort** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (ushort**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16392;
    }

    /// <summary>
    /// Moves the four bytes through an int view, which keeps the bit pattern: 4294967295 is stored
    /// as the int -1 and reads back through GetUIntValueAddress as 4294967295. The tag is 9.
    /// </summary>
    internal unsafe static void InitVariantUIntPtr(Native.types.variant_t.init_variant_visitor* self, uint* t)
    {
        uint* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (uint*)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 9;
    }

    /// <summary>
    /// Stores the uint's address with tag 16393.
    /// </summary>
    internal static unsafe void InitVariantUIntRef(Native.types.variant_t.init_variant_visitor* self, uint** t)
    {
        uint** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (uint**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16393;
    }

    /// <summary>
    /// Copies through a long view, again bit for bit, so values above long.MaxValue come through
    /// intact. The tag is 10.
    /// </summary>
    internal unsafe static void InitVariantULongPtr(Native.types.variant_t.init_variant_visitor* self, ulong* t)
    {
        ulong* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (ulong*)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(long*)ptr = *(long*)t;
        }
        *(int*)ptr2 = 10;
    }

    /// <summary>
    /// Stores the ulong's address with tag 16394.
    /// </summary>
    internal static unsafe void InitVariantULongRef(Native.types.variant_t.init_variant_visitor* self, ulong** t)
    {
        ulong** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (ulong**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16394;
    }

    /// <summary>
    /// Copies the eight-byte double and tags the variant 11.
    /// </summary>
    internal static unsafe void InitVariantDoublePtr(Native.types.variant_t.init_variant_visitor* self, double* t)
    {
        double* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (double*)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *ptr = *t;
        }
        *(int*)ptr2 = 11;
    }

    /// <summary>
    /// Stores the double's address with tag 16395.
    /// </summary>
    internal unsafe static void InitVariantDoubleRef(Native.types.variant_t.init_variant_visitor* self, double** t)
    {
        double** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (double**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16395;
    }

    /// <summary>
    /// Stores the datetime_t address with tag 16396.
    /// </summary>
    internal static unsafe void InitVariantDateTimeRef(Native.types.variant_t.init_variant_visitor* self, datetime_t** t)
    {
        datetime_t** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (datetime_t**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16396;
    }

    /// <summary>
    /// Dispatch values are not built here. The target variant and the element go to cep, and this
    /// method writes no tag of its own.
    /// </summary>
    internal static unsafe void InitVariantDispatch(Native.types.variant_t.init_variant_visitor* self, Native.types.Element* t)
    {
        cep((Native.types.variant_t*)*(int*)self, t);
    }

    /// <summary>
    /// Stores the element's address with tag 16398.
    /// </summary>
    internal static unsafe void InitVariantDispatchRef(Native.types.variant_t.init_variant_visitor* self, Native.types.Element** t)
    {
        Native.types.Element** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (Native.types.Element**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16398;
    }

    /// <summary>
    /// Like InitVariantDispatch, hands the variant and the buffer to cer and writes no tag itself.
    /// </summary>
    internal unsafe static void InitVariantUnknown(Native.types.variant_t.init_variant_visitor* self, Native.types.NativeBuffer32* t)
    {
        cer((Native.types.variant_t*)*(int*)self, t);
    }

    /// <summary>
    /// Stores the buffer's address with tag 16399.
    /// </summary>
    internal static unsafe void InitVariantUnknownRef(Native.types.variant_t.init_variant_visitor* self, Native.types.NativeBuffer32** t)
    {
        Native.types.NativeBuffer32** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (Native.types.NativeBuffer32**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16399;
    }

    /// <summary>
    /// Stores the nz address with tag 16397.
    /// </summary>
    internal static unsafe void InitVariantRecordRef(Native.types.variant_t.init_variant_visitor* self, Native.nz** t)
    {
        Native.nz** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (Native.nz**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16397;
    }

    /// <summary>
    /// Builds the vector payload in place at offset 8 by calling cfg with t. If cfg throws, n stays
    /// false, the finally block calls delete on the payload address, and the exception leaves
    /// before tag 4103 is written. A failed build therefore never tags the variant as a vector.
    /// </summary>
    internal static unsafe void InitVariantVector(Native.types.variant_t.init_variant_visitor* self, Native.types.og* t)
    {
        void* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (void*)((nint)ptr2 + 8);
        Native.types.og* o = (Native.types.og*)ptr;
        // n records that construction finished normally. It is also set when the payload address
        // is null and cfg is skipped.
        bool n = false;
        try
        {
            if (ptr != null)
            {
                cfg((Native.types.og*)ptr, t);
            }
            n = true;
        }
        finally
        {
            // Runs only on the exception path, because n is set right after the construction step.
            if (!n)
            {
                delete(o, ptr);
            }
        }
        *(int*)ptr2 = 4103;
    }

    /// <summary>
    /// Reference to a vector: stores the og address with tag 20487, which is 4103 plus 16384.
    /// </summary>
    internal static unsafe void InitVariantVectorRef(Native.types.variant_t.init_variant_visitor* self, Native.types.og** t)
    {
        Native.types.og** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (Native.types.og**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 20487;
    }

    /// <summary>
    /// Stores the oj address with tag 16400.
    /// </summary>
    internal unsafe static void InitVariantArrayRef(Native.types.variant_t.init_variant_visitor* self, Native.types.oj** t)
    {
        Native.types.oj** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (Native.types.oj**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16400;
    }

    /// <summary>
    /// Same exception-guarded in-place construction as InitVariantVector, with bxt copying from t
    /// into offset 8. Tag 17 is written only after bxt returns.
    /// </summary>
    internal static unsafe void InitVariantString(Native.types.variant_t.init_variant_visitor* self, Native.NativeBuffer12* t)
    {
        void* ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (void*)((nint)ptr2 + 8);
        Native.NativeBuffer12* o = (Native.NativeBuffer12*)ptr;
        bool n = false;
        try
        {
            if (ptr != null)
            {
                bxt((Native.NativeBuffer12*)ptr, t);
            }
            n = true;
        }
        finally
        {
            if (!n)
            {
                delete(o, ptr);
            }
        }
        *(int*)ptr2 = 17;
    }

    /// <summary>
    /// Stores the string buffer's address with tag 16401, which is 17 plus 16384.
    /// </summary>
    internal unsafe static void InitVariantStringRef(Native.types.variant_t.init_variant_visitor* self, Native.NativeBuffer12** t)
    {
        Native.NativeBuffer12** ptr;
        Native.types.variant_t* ptr2 = (Native.types.variant_t*)*(int*)self;
        ptr = (Native.NativeBuffer12**)((nint)ptr2 + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)t;
        }
        *(int*)ptr2 = 16401;
    }

    /// <summary>
    /// Returns a default value of the tag type that CopyWCharsSecure takes as its last parameter.
    /// </summary>
    internal static std._Secure_char_traits_tag CreateSecureCharTraitsTag()
    {
        std._Secure_char_traits_tag result = default(std._Secure_char_traits_tag);
        return result;
    }

    /// <summary>
    /// Same copy as CopyWChars: _Count &lt;&lt; 1 bytes move from _First2 to _First1 through
    /// memmove, and the destination is returned.
    /// </summary>
    internal unsafe static ushort* CopyWCharsSecure(ushort* _First1, uint _Size, ushort* _First2, uint _Count, std._Secure_char_traits_tag __unnamed004)
    {
        memmove((void*)_First1, (void*)_First2, _Count << 1);
        return _First1;
    }

    /// <summary>
    /// Identical to WriteChar: one byte is written and the same pointer is returned.
    /// </summary>
    internal static unsafe std.rv* WriteCharSafe(std.rv* self, sbyte _Ch)
    {
        *(sbyte*)self = _Ch;
        return self;
    }

    /// <summary>
    /// Every Get*ValueAddress and Get*ValueRef accessor returns the same address, the variant plus
    /// 8, and differs only in the pointer type it hands back. Nothing checks the tag, so the caller
    /// has to pick the accessor that matches the variant's current tag.
    /// </summary>
    internal static unsafe Native.types.null_t* GetNullValueAddress(Native.types.variant_t* self)
    {
        return (Native.types.null_t*)((nint)self + 8);
    }

    /// <summary>
    /// Ref accessors view the payload slot as a pointer to a pointer, which fits the reference
    /// tags, where the payload holds an address.
    /// </summary>
    internal static unsafe Native.types.null_t** GetNullValueRef(Native.types.variant_t* self)
    {
        return (Native.types.null_t**)((nint)self + 8);
    }

    internal static unsafe Native.types.empty_t* GetEmptyValueAddress(Native.types.variant_t* self)
    {
        return (Native.types.empty_t*)((nint)self + 8);
    }

    internal static unsafe Native.types.empty_t** GetEmptyValueRef(Native.types.variant_t* self)
    {
        return (Native.types.empty_t**)((nint)self + 8);
    }

    /// <summary>
    /// A bool payload occupies only the first byte of the slot.
    /// </summary>
    internal static unsafe bool* GetBoolValueAddress(Native.types.variant_t* self)
    {
        return (bool*)((nint)self + 8);
    }

    internal static unsafe bool** GetBoolValueRef(Native.types.variant_t* self)
    {
        return (bool**)((nint)self + 8);
    }

    internal static unsafe sbyte* GetSByteValueAddress(Native.types.variant_t* self)
    {
        return (sbyte*)((nint)self + 8);
    }

    internal unsafe static sbyte** GetSByteValueRef(Native.types.variant_t* self)
    {
        return (sbyte**)((nint)self + 8);
    }

    internal static unsafe short* GetShortValueAddress(Native.types.variant_t* self)
    {
        return (short*)((nint)self + 8);
    }

    internal static unsafe short** GetShortValueRef(Native.types.variant_t* self)
    {
        return (short**)((nint)self + 8);
    }

    /// <summary>
    /// An int payload fills the first four bytes of the slot.
    /// </summary>
    internal static unsafe int* GetIntValueAddress(Native.types.variant_t* self)
    {
        return (int*)((nint)self + 8);
    }

    internal static unsafe int** GetIntValueRef(Native.types.variant_t* self)
    {
        return (int**)((nint)self + 8);
    }

    /// <summary>
    /// A long payload fills eight bytes starting at offset 8.
    /// </summary>
    internal unsafe static long* GetLongValueAddress(Native.types.variant_t* self)
    {
        return (long*)((nint)self + 8);
    }

    internal static unsafe long** GetLongValueRef(Native.types.variant_t* self)
    {
        return (long**)((nint)self + 8);
    }

    internal static unsafe byte* GetByteValueAddress(Native.types.variant_t* self)
    {
        return (byte*)((nint)self + 8);
    }

    internal static unsafe byte** GetByteValueRef(Native.types.variant_t* self)
    {
        return (byte**)((nint)self + 8);
    }

    internal static unsafe ushort* GetUShortValueAddress(Native.types.variant_t* self)
    {
        return (ushort*)((nint)self + 8);
    }

    internal static unsafe ushort** GetUShortValueRef(Native.types.variant_t* self)
    {
        return (ushort**)((nint)self + 8);
    }

    internal static unsafe uint* GetUIntValueAddress(Native.types.variant_t* self)
    {
        return (uint*)((nint)self + 8);
    }

    internal static unsafe uint** GetUIntValueRef(Native.types.variant_t* self)
    {
        return (uint**)((nint)self + 8);
    }

    internal unsafe static ulong* GetULongValueAddress(Native.types.variant_t* self)
    {
        return (ulong*)((nint)self + 8);
    }

    internal static unsafe ulong** GetULongValueRef(Native.types.variant_t* self)
    {
        return (ulong**)((nint)self + 8);
    }

    internal static unsafe double* GetDoubleValueAddress(Native.types.variant_t* self)
    {
        return (double*)((nint)self + 8);
    }

    internal static unsafe double** GetDoubleValueRef(Native.types.variant_t* self)
    {
        return (double**)((nint)self + 8);
    }

    internal unsafe static datetime_t* GetDateTimeValueAddress(Native.types.variant_t* self)
    {
        return (datetime_t*)((nint)self + 8);
    }

    internal static unsafe datetime_t** GetDateTimeValueRef(Native.types.variant_t* self)
    {
        return (datetime_t**)((nint)self + 8);
    }

    /// <summary>
    /// The element here is read at the slot address itself; GetDispatchValueRef reads the same slot
    /// as a stored element address.
    /// </summary>
    internal static unsafe Native.types.Element* GetDispatchValueAddress(Native.types.variant_t* self)
    {
        return (Native.types.Element*)((nint)self + 8);
    }

    internal static unsafe Native.types.Element** GetDispatchValueRef(Native.types.variant_t* self)
    {
        return (Native.types.Element**)((nint)self + 8);
    }

    internal static unsafe Native.types.NativeBuffer32* GetUnknownValueAddress(Native.types.variant_t* self)
    {
        return (Native.types.NativeBuffer32*)((nint)self + 8);
    }

    internal static unsafe Native.types.NativeBuffer32** GetUnknownValueRef(Native.types.variant_t* self)
    {
        return (Native.types.NativeBuffer32**)((nint)self + 8);
    }

    internal static unsafe Native.nz* GetRecordValueAddress(Native.types.variant_t* self)
    {
        return (Native.nz*)((nint)self + 8);
    }

    internal static unsafe Native.nz** GetRecordValueRef(Native.types.variant_t* self)
    {
        return (Native.nz**)((nint)self + 8);
    }

    /// <summary>
    /// For vectors and strings the slot holds the object itself, so this is the address where cfg
    /// builds it during SetVectorValue.
    /// </summary>
    internal static unsafe Native.types.og* GetVectorValueAddress(Native.types.variant_t* self)
    {
        return (Native.types.og*)((nint)self + 8);
    }

    internal static unsafe Native.types.og** GetVectorValueRef(Native.types.variant_t* self)
    {
        return (Native.types.og**)((nint)self + 8);
    }

    internal static unsafe Native.types.oj* GetArrayValueAddress(Native.types.variant_t* self)
    {
        return (Native.types.oj*)((nint)self + 8);
    }

    internal static unsafe Native.types.oj** GetArrayValueRef(Native.types.variant_t* self)
    {
        return (Native.types.oj**)((nint)self + 8);
    }

    /// <summary>
    /// The same offset-8 slot that SetStringValue fills through bxt.
    /// </summary>
    internal static unsafe Native.NativeBuffer12* GetStringValueAddress(Native.types.variant_t* self)
    {
        return (Native.NativeBuffer12*)((nint)self + 8);
    }

    internal static unsafe Native.NativeBuffer12** GetStringValueRef(Native.types.variant_t* self)
    {
        return (Native.NativeBuffer12**)((nint)self + 8);
    }

    /// <summary>
    /// Null value form: only tag 1 is written. The payload at offset 8 is left as it was, and value
    /// is not read.
    /// </summary>
    internal static unsafe void SetNullValue(Native.types.variant_t* self, Native.types.null_t* value)
    {
        *(int*)self = 1;
    }

    /// <summary>
    /// The Set* methods take the variant directly instead of a visitor. Where both forms exist,
    /// they match the InitVariant* callbacks write for write and tag for tag.
    /// </summary>
    internal static unsafe void SetNullValueRef(Native.types.variant_t* self, Native.types.null_t** value)
    {
        Native.types.null_t** ptr = (Native.types.null_t**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16385;
    }

    internal static unsafe void SetEmptyValueRef(Native.types.variant_t* self, Native.types.empty_t** value)
    {
        Native.types.empty_t** ptr = (Native.types.empty_t**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16384;
    }

    /// <summary>
    /// Copies one bool byte and then tags the variant 2; because the payload is written first, the
    /// tag is set only once the value is in place.
    /// </summary>
    internal static unsafe void SetBoolValue(Native.types.variant_t* self, bool* value)
    {
        bool* ptr = (bool*)((nint)self + 8);
        if (ptr != null)
        {
            *ptr = *value;
        }
        *(int*)self = 2;
    }

    internal unsafe static void SetBoolValueRef(Native.types.variant_t* self, bool** value)
    {
        bool** ptr = (bool**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16386;
    }

    internal unsafe static void SetSByteValue(Native.types.variant_t* self, sbyte* value)
    {
        sbyte* ptr = (sbyte*)((nint)self + 8);
        if (ptr != null)
        {
            *(sbyte*)ptr = *value;
        }
        *(int*)self = 3;
    }

    internal static unsafe void SetSByteValueRef(Native.types.variant_t* self, sbyte** value)
    {
        sbyte** ptr = (sbyte**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16387;
    }

    internal static unsafe void SetShortValue(Native.types.variant_t* self, short* value)
    {
        short* ptr = (short*)((nint)self + 8);
        if (ptr != null)
        {
            *(short*)ptr = *value;
        }
        *(int*)self = 4;
    }

    internal unsafe static void SetShortValueRef(Native.types.variant_t* self, short** value)
    {
        short** ptr = (short**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16388;
    }

    /// <summary>
    /// Copies the int into the payload and tags the variant 5.
    /// </summary>
    internal static unsafe void SetIntValue(Native.types.variant_t* self, int* value)
    {
        int* ptr = (int*)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *value;
        }
        *(int*)self = 5;
    }

    internal static unsafe void SetIntValueRef(Native.types.variant_t* self, int** value)
    {
        int** ptr = (int**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16389;
    }

    /// <summary>
    /// Copies eight bytes and tags the variant 6.
    /// </summary>
    internal static unsafe void SetLongValue(Native.types.variant_t* self, long* value)
    {
        long* ptr = (long*)((nint)self + 8);
        if (ptr != null)
        {
            *(long*)ptr = *value;
        }
        *(int*)self = 6;
    }

    internal unsafe static void SetLongValueRef(Native.types.variant_t* self, long** value)
    {
        long** ptr = (long**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16390;
    }

    internal unsafe static void SetByteValue(Native.types.variant_t* self, byte* value)
    {
        byte* ptr = (byte*)((nint)self + 8);
        if (ptr != null)
        {
            *(byte*)ptr = *value;
        }
        *(int*)self = 7;
    }

    internal unsafe static void SetByteValueRef(Native.types.variant_t* self, byte** value)
    {
        byte** ptr = (byte**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16391;
    }

    internal unsafe static void SetUShortValue(Native.types.variant_t* self, ushort* value)
    {
        ushort* ptr = (ushort*)((nint)self + 8);
        if (ptr != null)
        {
            *(ushort*)ptr = *value;
        }
        *(int*)self = 8;
    }

    internal unsafe static void SetUShortValueRef(Native.types.variant_t* self, ushort** value)
    {
        ushort** ptr = (ushort**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16392;
    }

    /// <summary>
    /// Four-byte copy through an int view that leaves the bits unchanged; the tag is 9.
    /// </summary>
    internal static unsafe void SetUIntValue(Native.types.variant_t* self, uint* value)
    {
        uint* ptr = (uint*)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 9;
    }

    internal unsafe static void SetUIntValueRef(Native.types.variant_t* self, uint** value)
    {
        uint** ptr = (uint**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16393;
    }

    /// <summary>
    /// Eight-byte copy through a long view, bit for bit; the tag is 10.
    /// </summary>
    internal unsafe static void SetULongValue(Native.types.variant_t* self, ulong* value)
    {
        ulong* ptr = (ulong*)((nint)self + 8);
        if (ptr != null)
        {
            *(long*)ptr = *(long*)value;
        }
        *(int*)self = 10;
    }

    internal static unsafe void SetULongValueRef(Native.types.variant_t* self, ulong** value)
    {
        ulong** ptr = (ulong**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16394;
    }

    /// <summary>
    /// Copies the double and tags the variant 11.
    /// </summary>
    internal unsafe static void SetDoubleValue(Native.types.variant_t* self, double* value)
    {
        double* ptr = (double*)((nint)self + 8);
        if (ptr != null)
        {
            *(double*)ptr = *value;
        }
        *(int*)self = 11;
    }

    internal unsafe static void SetDoubleValueRef(Native.types.variant_t* self, double** value)
    {
        double** ptr = (double**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16395;
    }

    internal unsafe static void SetDateTimeValueRef(Native.types.variant_t* self, datetime_t** value)
    {
        datetime_t** ptr = (datetime_t**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16396;
    }

    internal static unsafe void SetDispatchValueRef(Native.types.variant_t* self, Native.types.Element** value)
    {
        Native.types.Element** ptr = (Native.types.Element**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16398;
    }

    internal unsafe static void SetUnknownValueRef(Native.types.variant_t* self, Native.types.NativeBuffer32** value)
    {
        Native.types.NativeBuffer32** ptr = (Native.types.NativeBuffer32**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16399;
    }

    internal static unsafe void SetRecordValueRef(Native.types.variant_t* self, Native.nz** value)
    {
        Native.nz** ptr = (Native.nz**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16397;
    }

    /// <summary>
    /// Builds the vector payload with cfg. If cfg throws, the finally block deletes the payload
    /// address, and the 4103 tag is skipped as the exception propagates.
    /// </summary>
    internal static unsafe void SetVectorValue(Native.types.variant_t* self, Native.types.og* value)
    {
        void* ptr = (void*)((nint)self + 8);
        Native.types.og* o = (Native.types.og*)ptr;
        bool n = false;
        try
        {
            if (ptr != null)
            {
                cfg((Native.types.og*)ptr, value);
            }
            n = true;
        }
        finally
        {
            if (!n)
            {
                delete(o, ptr);
            }
        }
        *(int*)self = 4103;
    }

    /// <summary>
    /// The tag is 20487, which is 4103 plus 16384, and the payload holds the og address.
    /// </summary>
    internal static unsafe void SetVectorValueRef(Native.types.variant_t* self, Native.types.og** value)
    {
        Native.types.og** ptr = (Native.types.og**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 20487;
    }

    internal static unsafe void SetArrayValueRef(Native.types.variant_t* self, Native.types.oj** value)
    {
        Native.types.oj** ptr = (Native.types.oj**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16400;
    }

    /// <summary>
    /// String counterpart of SetVectorValue, using bxt and tag 17 with the same failure handling.
    /// </summary>
    internal static unsafe void SetStringValue(Native.types.variant_t* self, Native.NativeBuffer12* value)
    {
        void* ptr = (void*)((nint)self + 8);
        Native.NativeBuffer12* o = (Native.NativeBuffer12*)ptr;
        bool n = false;
        try
        {
            if (ptr != null)
            {
                bxt((Native.NativeBuffer12*)ptr, value);
            }
            n = true;
        }
        finally
        {
            if (!n)
            {
                delete(o, ptr);
            }
        }
        *(int*)self = 17;
    }

    /// <summary>
    /// Stores the buffer's address with tag 16401.
    /// </summary>
    internal static unsafe void SetStringValueRef(Native.types.variant_t* self, Native.NativeBuffer12** value)
    {
        Native.NativeBuffer12** ptr = (Native.NativeBuffer12**)((nint)self + 8);
        if (ptr != null)
        {
            *(int*)ptr = *(int*)value;
        }
        *(int*)self = 16401;
    }

    /// <summary>
    /// A third memmove copy of wide characters: n characters move as n &lt;&lt; 1 bytes, so n = 4
    /// moves 8 bytes, and s is returned.
    /// </summary>
    internal static unsafe ushort* CopyWCharsRaw(ushort* s, uint __unnamed001, ushort* p, uint n)
    {
        memmove((void*)s, (void*)p, n << 1);
        return s;
    }

    /// <summary>
    /// Reads word 0 of the record as an IObject pointer.
    /// </summary>
    internal static unsafe Native.IObject* GetRecordObject(Native.nz* self)
    {
        return (Native.IObject*)*(int*)self;
    }

    /// <summary>
    /// The og and sb views share one address, so the buffer helpers below read the same three words
    /// at offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe Native.types.sb* CastVectorToBuffer(Native.types.og* self)
    {
        return (Native.types.sb*)self;
    }

    /// <summary>
    /// Same reinterpretation as CastVectorToBuffer.
    /// </summary>
    internal static unsafe Native.types.sb* CastVectorToBufferAlt(Native.types.og* self)
    {
        return (Native.types.sb*)self;
    }

    /// <summary>
    /// Empty body: the vector is left unchanged.
    /// </summary>
    internal static unsafe void NoOpVector(Native.types.og* self)
    {
    }

    /// <summary>
    /// Returns the address 12 bytes into the vector, but keeps a null vector null instead of
    /// turning it into address 12.
    /// </summary>
    internal static unsafe Native.ry* GetVectorTailRef(Native.types.og* self)
    {
        nint num;
        if (self != null)
        {
            num = (nint)self + 12;
        }
        else
        {
            num = 0;
        }
        return (Native.ry*)num;
    }

    /// <summary>
    /// Byte distance from the word at offset 0 to the word at offset 4, read as unsigned. Right
    /// after InitBuffer the two words are equal, so this returns 0 until the offset-4 word moves
    /// forward.
    /// </summary>
    internal static unsafe uint GetVectorSize(Native.types.og* self)
    {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self);
    }

    /// <summary>
    /// Sets the offset-4 word back to the offset-0 word, so GetVectorSize then returns 0. The
    /// offset-8 word and the memory are left untouched.
    /// </summary>
    internal static unsafe void ResetVectorEnd(Native.types.og* self)
    {
        *(int*)((nint)self + 4) = *(int*)self;
    }

    /// <summary>
    /// U1 marshals the result as a single byte, 0 or 1. The result is true exactly when the first
    /// word of the rz is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNonZeroRz(Native.types.rz* self)
    {
        int num;
        if (*(int*)self == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (byte)num != 0;
    }

    /// <summary>
    /// Zeroes all three words, 12 bytes in total, after which IsNonZeroRz reports false.
    /// </summary>
    internal unsafe static void ResetRz(Native.types.rz* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    /// <summary>
    /// Capacity in bytes: the offset-8 word minus the offset-0 word. After InitBuffer with n = 64
    /// this returns 64, while GetVectorSize returns 0.
    /// </summary>
    internal unsafe static uint GetBufferSize(Native.types.sb* self)
    {
        return (uint)(*(int*)((nint)self + 8) - *(int*)self);
    }

    /// <summary>
    /// Points both the start and the current position at first, and the end at first + n. Example:
    /// first = 0x1000 and n = 16 store 0x1000, 0x1000 and 0x1010. The addresses are stored as
    /// 4-byte ints.
    /// </summary>
    internal unsafe static void InitBuffer(Native.types.sb* self, byte* first, uint n)
    {
        *(int*)self = (int)first;
        *(int*)((nint)self + 4) = (int)first;
        *(int*)((nint)self + 8) = (int)((nint)first + (n));
    }

    /// <summary>
    /// Empty body; neither end of the range is read.
    /// </summary>
    internal unsafe static void NoOpRange(byte* begin, byte* end)
    {
    }

    /// <summary>
    /// Reads the buffer's first word as a pointer to its 16-bit characters.
    /// </summary>
    internal unsafe static ushort* GetUnknownWChars(Native.types.NativeBuffer32* self)
    {
        return (ushort*)*(int*)self;
    }

    /// <summary>
    /// Delegates to cgf with n and a third argument of 0.
    /// </summary>
    internal unsafe static void FillUnknownWChars(Native.types.NativeBuffer32* self, uint n)
    {
        cgf(self, n, 0);
    }

    /// <summary>
    /// Returns 1 whatever value is passed.
    /// </summary>
    internal static uint ReturnOneForUInt(uint value)
    {
        return 1u;
    }

    /// <summary>
    /// Keeps only the low 16 bits of src, so 0x12345 is stored as 0x2345. The method always returns
    /// 1.
    /// </summary>
    internal static unsafe uint StoreShortAndCount(uint src, ushort* dst)
    {
        *(short*)dst = (short)src;
        return 1u;
    }

    /// <summary>
    /// Empty body; neither pointer is read.
    /// </summary>
    internal static unsafe void NoOpBytes(byte* first, byte* last)
    {
    }

    /// <summary>
    /// Returns tag unchanged and does not read the iterator.
    /// </summary>
    internal unsafe static std.random_access_iterator_tag* PassThroughIterator(std.random_access_iterator_tag* tag, std.StdStringView* iterator)
    {
        return tag;
    }

    /// <summary>
    /// Returns the signed difference of the two views' offset-4 words; for example, 10 and 7 give
    /// 3. Unless self's first word is 4294967292, a first word that is zero or differs from
    /// _Right's first word is reported through _invalid_parameter_noinfo before the subtraction.
    /// </summary>
    internal static unsafe int CompareIteratorPositions(std.StdStringView* self, std.StdStringView* _Right)
    {
        uint num = (uint)(*(int*)self);
        if (num != 4294967292u)
        {
            int num2;
            if (num == 0)
            {
                num2 = 0;
            }
            else
            {
                num2 = 1;
            }
            // The || short-circuits, so a zero word is reported without being compared to _Right.
            if ((byte)num2 == 0 || (byte)(((int)num == *(int*)_Right) ? 1 : 0) == 0)
            {
                _invalid_parameter_noinfo();
            }
        }
        return *(int*)((nint)self + 4) - *(int*)((nint)_Right + 4);
    }

    /// <summary>
    /// Byte count from begin to end, cut to 32 bits: 0x1000 to 0x1010 gives 16. An end before begin
    /// wraps to a large uint.
    /// </summary>
    internal static unsafe uint GetByteRangeLength(byte* begin, byte* end)
    {
        return (uint)((int)((nint)end - (nint)begin));
    }

    /// <summary>
    /// Passes the block and the view to ciw in that order and returns the view for chaining.
    /// </summary>
    internal unsafe static std.StdStringView* WriteAkIntoCs(std.StdStringView* self, std.Block28* r)
    {
        ciw(r, self);
        return self;
    }

    /// <summary>
    /// Same shape as WriteAkIntoCs, but calls cix.
    /// </summary>
    internal unsafe static std.StdStringView* ReadAkIntoCs(std.StdStringView* self, std.Block28* r)
    {
        cix(r, self);
        return self;
    }

    /// <summary>
    /// Same call as WriteAkIntoCs under a different parameter name.
    /// </summary>
    internal unsafe static std.StdStringView* WriteAkIntoCsCopy(std.StdStringView* self, std.Block28* c)
    {
        ciw(c, self);
        return self;
    }

    /// <summary>
    /// Same call as ReadAkIntoCs under a different parameter name.
    /// </summary>
    internal unsafe static std.StdStringView* ReadAkIntoCsCopy(std.StdStringView* self, std.Block28* c)
    {
        cix(c, self);
        return self;
    }
}
