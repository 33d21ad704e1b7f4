/*
 * Wraps native-layout objects and Win32 calls in static helpers that work on raw pointers at fixed
 * byte offsets. Small C++-style pieces read or write the first fields of memory the caller owns:
 * placement new, container and iterator bookkeeping, character traits over 16-bit units, and
 * exception accessors and destructors. Trace streams get a fixed field layout that trace stream
 * holders share, so a holder can be used directly as a stream. Variant accessors expose an int tag
 * at offset 0 and a payload slot at offset 8. Heap, library and file calls return int result codes
 * whose sign bit marks failure, and file-open options are translated into CreateFileW arguments.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Enterprise.Pelnelix.Interop.Managed.Managed
{
    internal unsafe partial class Module1
    {
        /// <summary>
        /// Returns where unchanged and ignores size. The caller must already own enough storage at
        /// where, since nothing is allocated here.
        /// </summary>
        internal static void* PlacementNew(uint size, void* where)
        {
            return where;
        }

        /// <summary>
        /// Does nothing, so pairing it with PlacementNew releases no memory; the storage stays with
        /// whoever supplied it.
        /// </summary>
        internal static void PlacementDelete(void* pointer, void* place)
        {
        }

        /// <summary>
        /// Reads the first pointer-sized field of the aux container object and returns it as the
        /// container pointer.
        /// </summary>
        internal static std._Container_base_aux* AuxContainerGetContainer(std._Aux_cont* auxContainer)
        {
            return *(std._Container_base_aux**)auxContainer;
        }

        /// <summary>
        /// Returns container untouched, so this assignment copies no state from other.
        /// </summary>
        internal static std._Container_base_aux* ContainerBaseAuxAssign(std._Container_base_aux* container, std._Container_base_aux* other)
        {
            return container;
        }

        internal static void ContainerBaseAuxDestroy(std._Container_base_aux* container)
        {
        }

        /// <summary>
        /// Clears the first pointer-sized field, which IteratorBaseAuxHasContainer later tests, so
        /// a freshly constructed iterator reports no container.
        /// </summary>
        internal static std._Iterator_base_aux* IteratorBaseAuxConstruct(std._Iterator_base_aux* iterator)
        {
            *(void**)iterator = null;
            return iterator;
        }

        /// <summary>
        /// Copies the container's first word into the iterator, so two iterators adopted from the
        /// same container compare equal in IteratorBaseAuxSameContainer.
        /// </summary>
        internal static void IteratorBaseAuxAdopt(std._Iterator_base_aux* iterator, std._Container_base_aux* container)
        {
            *(void**)iterator = *(void**)container;
        }

        /// <summary>
        /// Compares only the first word of each iterator. Two iterators that never adopted a
        /// container both hold null, so they also count as the same.
        /// </summary>
        internal static bool IteratorBaseAuxSameContainer(std._Iterator_base_aux* iterator, std._Iterator_base_aux* other)
        {
            return *(void**)iterator == *(void**)other;
        }

        internal static bool IteratorBaseAuxHasContainer(std._Iterator_base_aux* iterator)
        {
            return *(void**)iterator != null;
        }

        /// <summary>
        /// Uses the same first-word comparison as the aux version, applied to the secure iterator
        /// layout.
        /// </summary>
        internal static bool IteratorBaseSecureSameContainer(std._Iterator_base_secure* iterator, std._Iterator_base_secure* other)
        {
            return *(void**)iterator == *(void**)other;
        }

        internal static bool IteratorBaseSecureHasContainer(std._Iterator_base_secure* iterator)
        {
            return *(void**)iterator != null;
        }

        /// <summary>
        /// Hands dfb the object found 12 bytes into the error and returns its result.
        /// RuntimeErrorWhat uses the same offset, so both error layouts must keep that field at 12.
        /// </summary>
        internal static sbyte* LogicErrorWhat(std.logic_error* error)
        {
            return dfb((std.dc*)((byte*)error + 12));
        }

        internal static sbyte* RuntimeErrorWhat(std.runtime_error* error)
        {
            return dfb((std.dc*)((byte*)error + 12));
        }

        /// <summary>
        /// Calls dev with two fixed constants and returns the same stream pointer, so calls can be
        /// chained.
        /// </summary>
        internal static std.ios_base* Hex(std.ios_base* iosBase)
        {
            dev(iosBase, 2048, 3584);
            return iosBase;
        }

        internal static void CharTraitsAssign(ushort* target, ushort value)
        {
            *target = value;
        }

        /// <summary>
        /// Counts 16-bit units up to the first zero unit, without counting the terminator; the
        /// units 'a', 'b', 0 give 2. A null pointer gives 0 instead of being read.
        /// </summary>
        internal static uint CharTraitsLength(ushort* text)
        {
            uint length = 0u;
            if (text != null)
            {
                while (*text != 0)
                {
                    length++;
                    text++;
                }
            }
            return length;
        }

        /// <summary>
        /// Shifting count left by one turns a unit count into a byte count, so 3 units move 6
        /// bytes. memmove handles overlapping ranges, so source and destination may overlap.
        /// </summary>
        internal static ushort* CharTraitsMove(ushort* destination, ushort* source, uint count)
        {
            memmove((void*)destination, (void*)source, count << 1);
            return destination;
        }

        /// <summary>
        /// Writes value into count consecutive units and returns the start of the range, not the
        /// advanced cursor. A count of 0 writes nothing.
        /// </summary>
        internal static ushort* CharTraitsAssign(ushort* destination, uint count, ushort value)
        {
            ushort* current = destination;
            while (count != 0u)
            {
                *current = value;
                count--;
                current++;
            }
            return destination;
        }

        /// <summary>
        /// Tests only the sign bit: any negative result is a failure, and zero or any positive
        /// value is success. PELNELIX_SUCCEEDED is always its exact opposite.
        /// </summary>
        internal static bool PELNELIX_FAILED(int res)
        {
            return (res & int.MinValue) != 0;
        }

        internal static bool PELNELIX_SUCCEEDED(int res)
        {
            return (res & int.MinValue) == 0;
        }

        /// <summary>
        /// Takes bits 16 through 30. The mask also drops the sign copies that the arithmetic shift
        /// brings in for negative values: 0x80070005 shifts to 0xFFFF8007 and masks to 7.
        /// </summary>
        internal static int PELNELIX_GET_RESULT_FACILITY(int res)
        {
            return res >> 16 & 32767;
        }

        /// <summary>
        /// Allocates from the process heap with the caller's flags and returns HeapAlloc's pointer
        /// unchanged. Memory from this overload must go back through a process-heap FreeMemory.
        /// </summary>
        internal static void* AllocateMemory(uint size, uint flags)
        {
            return HeapAlloc(GetProcessHeap(), flags, size);
        }

        /// <summary>
        /// HeapFree returns zero on failure. That case becomes one fixed negative code, the same
        /// value ResultFromWin32Error gives for code 31, and success becomes 0.
        /// </summary>
        internal static int FreeMemory(void* pointer, uint flags)
        {
            return HeapFree(GetProcessHeap(), flags, pointer) == 0 ? -2147483573 : 0;
        }

        /// <summary>
        /// Works like the process-heap overload but on a caller-given heap. The memory must be
        /// freed with the FreeMemory overload that takes the same heap.
        /// </summary>
        internal static void* AllocateMemory(void* heap, uint size, uint flags)
        {
            return HeapAlloc(heap, flags, size);
        }

        internal static int FreeMemory(void* heap, void* pointer, uint flags)
        {
            return HeapFree(heap, flags, pointer) == 0 ? -2147483573 : 0;
        }

        /// <summary>
        /// Passes flags of 0. Pair it with the one-argument FreeMemory.
        /// </summary>
        internal static void* AllocateMemory(uint size)
        {
            return HeapAlloc(GetProcessHeap(), 0u, size);
        }

        internal static int FreeMemory(void* pointer)
        {
            return HeapFree(GetProcessHeap(), 0u, pointer) == 0 ? -2147483573 : 0;
        }

        /// <summary>
        /// Fills the stream's fields at fixed offsets: tracer at 0, buffer at 4, capacity at 8 (512
        /// with a buffer, 0 without), a zero at 12, flags 513 at 16, 6 at 20, width 0 at 24, and
        /// fill character 32 (an ASCII space) at 28.
        /// </summary>
        internal static pelnelix.detail.TraceStream* TraceStreamConstruct(pelnelix.detail.TraceStream* stream, pelnelix.ITracer* tracer, sbyte* buffer)
        {
            byte* fields = (byte*)stream;
            *(pelnelix.ITracer**)fields = tracer;
            *(sbyte**)(fields + 4) = buffer;
            *(int*)(fields + 8) = buffer == null ? 0 : 512;
            *(int*)(fields + 12) = 0;
            *(int*)(fields + 16) = 513;
            *(int*)(fields + 20) = 6;
            *(int*)(fields + 24) = 0;
            *(sbyte*)(fields + 28) = 32;
            return stream;
        }

        /// <summary>
        /// Asks bmt for a target for count bytes and calls deq only when a target came back and
        /// count is nonzero. The target, possibly null, is returned to the caller.
        /// </summary>
        internal static sbyte* TraceStreamWrite(pelnelix.detail.TraceStream* stream, sbyte* text, uint count)
        {
            sbyte* target = bmt(stream, count);
            if (target != null && count > 0u)
            {
                deq(target, text, count);
            }
            return target;
        }

        /// <summary>
        /// Reads the flags word at offset 16, which construction sets to 513.
        /// </summary>
        internal static uint TraceStreamFlags(pelnelix.detail.TraceStream* stream)
        {
            return (uint)*(int*)((byte*)stream + 16);
        }

        internal static uint TraceStreamWidth(pelnelix.detail.TraceStream* stream)
        {
            return (uint)*(int*)((byte*)stream + 24);
        }

        /// <summary>
        /// Stores the new width at offset 24 and returns the previous one; a fresh stream set to 8
        /// returns 0.
        /// </summary>
        internal static uint TraceStreamWidth(pelnelix.detail.TraceStream* stream, uint newWidth)
        {
            int* width = (int*)((byte*)stream + 24);
            int previous = *width;
            *width = (int)newWidth;
            return (uint)previous;
        }

        internal static sbyte TraceStreamFill(pelnelix.detail.TraceStream* stream)
        {
            return *(sbyte*)((byte*)stream + 28);
        }

        /// <summary>
        /// Gets a target from bmt as TraceStreamWrite does, then hands deo the count and the fill
        /// character from offset 28 (a space unless changed). Nothing is written when bmt returns
        /// null.
        /// </summary>
        internal static void TraceStreamPad(pelnelix.detail.TraceStream* stream, uint count)
        {
            sbyte* target = bmt(stream, count);
            if (target != null)
            {
                deo(target, count, *(sbyte*)((byte*)stream + 28));
            }
        }

        /// <summary>
        /// Checks the buffer pointer at offset 4. A holder with no buffer counts as disabled,
        /// matching the zero capacity that stream construction gives it.
        /// </summary>
        internal static bool TraceHolderIsDisabled(pelnelix.trace_impl.TraceHolder* holder)
        {
            return *(void**)((byte*)holder + 4) == null;
        }

        /// <summary>
        /// Copies the holder's first field and its buffer pointer, then sets the same defaults as
        /// TraceStreamConstruct, so a stream holder begins with a complete trace stream layout.
        /// </summary>
        internal static pelnelix.trace_impl.TraceStreamHolder* TraceStreamHolderConstruct(pelnelix.trace_impl.TraceStreamHolder* streamHolder, pelnelix.trace_impl.TraceHolder* holder)
        {
            byte* source = (byte*)holder;
            sbyte* buffer = *(sbyte**)(source + 4);
            byte* fields = (byte*)streamHolder;
            *(void**)fields = *(void**)source;
            *(sbyte**)(fields + 4) = buffer;
            *(int*)(fields + 8) = buffer == null ? 0 : 512;
            *(int*)(fields + 12) = 0;
            *(int*)(fields + 16) = 513;
            *(int*)(fields + 20) = 6;
            *(int*)(fields + 24) = 0;
            *(sbyte*)(fields + 28) = 32;
            return streamHolder;
        }

        /// <summary>
        /// A plain cast is enough because TraceStreamHolderConstruct lays the stream fields out
        /// from offset 0 of the holder.
        /// </summary>
        internal static pelnelix.detail.TraceStream* TraceStreamHolderStream(pelnelix.trace_impl.TraceStreamHolder* streamHolder)
        {
            return (pelnelix.detail.TraceStream*)streamHolder;
        }

        /// <summary>
        /// Returns instance unchanged. Neither construction nor destruction touches the object's
        /// memory.
        /// </summary>
        internal static pelnelix.NonCopyable* NonCopyableConstruct(pelnelix.NonCopyable* instance)
        {
            return instance;
        }

        internal static void NonCopyableDestroy(pelnelix.NonCopyable* instance)
        {
        }

        /// <summary>
        /// Reinterprets the unsigned counter as signed for InterlockedIncrement and returns the
        /// value after the increment, cast back; 0xFFFFFFFF wraps to 0.
        /// </summary>
        internal static uint AtomicIncrement(uint* value)
        {
            return (uint)InterlockedIncrement((int*)value);
        }

        /// <summary>
        /// Returns the value after the decrement, so decrementing 0 yields 0xFFFFFFFF.
        /// </summary>
        internal static uint AtomicDecrement(uint* value)
        {
            return (uint)InterlockedDecrement((int*)value);
        }

        /// <summary>
        /// Forwards to bnt with the error viewed as the dr type.
        /// </summary>
        internal static void RuntimeErrorDestroy(pelnelix.RuntimeError* error)
        {
            bnt((pelnelix.dr*)error);
        }

        /// <summary>
        /// Reads the stored result code, an int at byte offset 60 of the exception object.
        /// </summary>
        internal static int ResultCodeExceptionGetResult(pelnelix.ResultCodeException* exception)
        {
            return *(int*)((byte*)exception + 60);
        }

        /// <summary>
        /// This, SystemExceptionDestroy and InvalidArgumentExceptionDestroy each pass their object
        /// to bob as the ds type, so all three share one destruction path.
        /// </summary>
        internal static void ResultCodeExceptionDestroy(pelnelix.ResultCodeException* exception)
        {
            bob((pelnelix.ds*)exception);
        }

        internal static void SystemExceptionDestroy(pelnelix.SystemException* exception)
        {
            bob((pelnelix.ds*)exception);
        }

        internal static void InvalidArgumentExceptionDestroy(pelnelix.InvalidArgumentException* exception)
        {
            bob((pelnelix.ds*)exception);
        }

        /// <summary>
        /// The type tag is the int at offset 0. Every payload accessor below reads offset 8 without
        /// consulting it, so callers should check this tag before picking an accessor.
        /// </summary>
        internal static pelnelix.types.variant_t.valtype_t VariantGetType(pelnelix.types.variant_t* variant)
        {
            return (pelnelix.types.variant_t.valtype_t)(*(int*)variant);
        }

        /// <summary>
        /// Stores the target variant in the visitor's first field. Destruction does nothing, so the
        /// visitor never owns the variant.
        /// </summary>
        internal static pelnelix.types.variant_t.init_variant_visitor* InitVariantVisitorConstruct(pelnelix.types.variant_t.init_variant_visitor* visitor, pelnelix.types.variant_t* self)
        {
            *(pelnelix.types.variant_t**)visitor = self;
            return visitor;
        }

        internal static void InitVariantVisitorDestroy(pelnelix.types.variant_t.init_variant_visitor* visitor)
        {
        }

        /// <summary>
        /// Every accessor from here on returns the payload slot at offset 8. The Const forms are
        /// identical to the plain ones, and the Pointer forms view the same slot as holding a
        /// pointer rather than a value.
        /// </summary>
        internal static pelnelix.types.empty_t* VariantEmpty(pelnelix.types.variant_t* v) { return (pelnelix.types.empty_t*)((byte*)v + 8); }
        internal static pelnelix.types.empty_t* VariantEmptyConst(pelnelix.types.variant_t* v) { return (pelnelix.types.empty_t*)((byte*)v + 8); }
        internal static pelnelix.types.empty_t** VariantEmptyPointer(pelnelix.types.variant_t* v) { return (pelnelix.types.empty_t**)((byte*)v + 8); }
        internal static pelnelix.types.empty_t** VariantEmptyPointerConst(pelnelix.types.variant_t* v) { return (pelnelix.types.empty_t**)((byte*)v + 8); }

        internal static pelnelix.types.null_t* VariantNull(pelnelix.types.variant_t* v) { return (pelnelix.types.null_t*)((byte*)v + 8); }
        internal static pelnelix.types.null_t* VariantNullConst(pelnelix.types.variant_t* v) { return (pelnelix.types.null_t*)((byte*)v + 8); }
        internal static pelnelix.types.null_t** VariantNullPointer(pelnelix.types.variant_t* v) { return (pelnelix.types.null_t**)((byte*)v + 8); }
        internal static pelnelix.types.null_t** VariantNullPointerConst(pelnelix.types.variant_t* v) { return (pelnelix.types.null_t**)((byte*)v + 8); }

        /// <summary>
        /// The bool, integer, date-time and double accessors all share one slot, so a write through
        /// one type changes what every other accessor reads.
        /// </summary>
        internal static bool* VariantBool(pelnelix.types.variant_t* v) { return (bool*)((byte*)v + 8); }
        internal static bool* VariantBoolConst(pelnelix.types.variant_t* v) { return (bool*)((byte*)v + 8); }
        internal static bool** VariantBoolPointer(pelnelix.types.variant_t* v) { return (bool**)((byte*)v + 8); }
        internal static bool** VariantBoolPointerConst(pelnelix.types.variant_t* v) { return (bool**)((byte*)v + 8); }

        internal static sbyte* VariantInt8(pelnelix.types.variant_t* v) { return (sbyte*)((byte*)v + 8); }
        internal static sbyte* VariantInt8Const(pelnelix.types.variant_t* v) { return (sbyte*)((byte*)v + 8); }
        internal static sbyte** VariantInt8Pointer(pelnelix.types.variant_t* v) { return (sbyte**)((byte*)v + 8); }
        internal static sbyte** VariantInt8PointerConst(pelnelix.types.variant_t* v) { return (sbyte**)((byte*)v + 8); }

        internal static short* VariantInt16(pelnelix.types.variant_t* v) { return (short*)((byte*)v + 8); }
        internal static short* VariantInt16Const(pelnelix.types.variant_t* v) { return (short*)((byte*)v + 8); }
        internal static short** VariantInt16Pointer(pelnelix.types.variant_t* v) { return (short**)((byte*)v + 8); }
        internal static short** VariantInt16PointerConst(pelnelix.types.variant_t* v) { return (short**)((byte*)v + 8); }

        internal static int* VariantInt32(pelnelix.types.variant_t* v) { return (int*)((byte*)v + 8); }
        internal static int* VariantInt32Const(pelnelix.types.variant_t* v) { return (int*)((byte*)v + 8); }
        internal static int** VariantInt32Pointer(pelnelix.types.variant_t* v) { return (int**)((byte*)v + 8); }
        internal static int** VariantInt32PointerConst(pelnelix.types.variant_t* v) { return (int**)((byte*)v + 8); }

        internal static long* VariantInt64(pelnelix.types.variant_t* v) { return (long*)((byte*)v + 8); }
        internal static long* VariantInt64Const(pelnelix.types.variant_t* v) { return (long*)((byte*)v + 8); }
        internal static long** VariantInt64Pointer(pelnelix.types.variant_t* v) { return (long**)((byte*)v + 8); }
        internal static long** VariantInt64PointerConst(pelnelix.types.variant_t* v) { return (long**)((byte*)v + 8); }

        internal static byte* VariantUInt8(pelnelix.types.variant_t* v) { return (byte*)((byte*)v + 8); }
        internal static byte* VariantUInt8Const(pelnelix.types.variant_t* v) { return (byte*)((byte*)v + 8); }
        internal static byte** VariantUInt8Pointer(pelnelix.types.variant_t* v) { return (byte**)((byte*)v + 8); }
        internal static byte** VariantUInt8PointerConst(pelnelix.types.variant_t* v) { return (byte**)((byte*)v + 8); }

        internal static ushort* VariantUInt16(pelnelix.types.variant_t* v) { return (ushort*)((byte*)v + 8); }
        internal static ushort* VariantUInt16Const(pelnelix.types.variant_t* v) { return (ushort*)((byte*)v + 8); }
        internal static ushort** VariantUInt16Pointer(pelnelix.types.variant_t* v) { return (ushort**)((byte*)v + 8); }
        internal static ushort** VariantUInt16PointerConst(pelnelix.types.variant_t* v) { return (ushort**)((byte*)v + 8); }

        internal static uint* VariantUInt32(pelnelix.types.variant_t* v) { return (uint*)((byte*)v + 8); }
        internal static uint* VariantUInt32Const(pelnelix.types.variant_t* v) { return (uint*)((byte*)v + 8); }
        internal static uint** VariantUInt32Pointer(pelnelix.types.variant_t* v) { return (uint**)((byte*)v + 8); }
        internal static uint** VariantUInt32PointerConst(pelnelix.types.variant_t* v) { return (uint**)((byte*)v + 8); }

        internal static ulong* VariantUInt64(pelnelix.types.variant_t* v) { return (ulong*)((byte*)v + 8); }
        internal static ulong* VariantUInt64Const(pelnelix.types.variant_t* v) { return (ulong*)((byte*)v + 8); }
        internal static ulong** VariantUInt64Pointer(pelnelix.types.variant_t* v) { return (ulong**)((byte*)v + 8); }
        internal static ulong** VariantUInt64PointerConst(pelnelix.types.variant_t* v) { return (ulong**)((byte*)v + 8); }

        internal static datetime_t* VariantDateTime(pelnelix.types.variant_t* v) { return (datetime_t*)((byte*)v + 8); }
        internal static datetime_t* VariantDateTimeConst(pelnelix.types.variant_t* v) { return (datetime_t*)((byte*)v + 8); }
        internal static datetime_t** VariantDateTimePointer(pelnelix.types.variant_t* v) { return (datetime_t**)((byte*)v + 8); }
        internal static datetime_t** VariantDateTimePointerConst(pelnelix.types.variant_t* v) { return (datetime_t**)((byte*)v + 8); }

        internal static double* VariantDouble(pelnelix.types.variant_t* v) { return (double*)((byte*)v + 8); }
        internal static double* VariantDoubleConst(pelnelix.types.variant_t* v) { return (double*)((byte*)v + 8); }
        internal static double** VariantDoublePointer(pelnelix.types.variant_t* v) { return (double**)((byte*)v + 8); }
        internal static double** VariantDoublePointerConst(pelnelix.types.variant_t* v) { return (double**)((byte*)v + 8); }

        internal static pelnelix.hh* VariantHh(pelnelix.types.variant_t* v) { return (pelnelix.hh*)((byte*)v + 8); }
        internal static pelnelix.hh* VariantHhConst(pelnelix.types.variant_t* v) { return (pelnelix.hh*)((byte*)v + 8); }
        internal static pelnelix.hh** VariantHhPointer(pelnelix.types.variant_t* v) { return (pelnelix.hh**)((byte*)v + 8); }
        internal static pelnelix.hh** VariantHhPointerConst(pelnelix.types.variant_t* v) { return (pelnelix.hh**)((byte*)v + 8); }

        internal static pelnelix.types.hk* VariantHk(pelnelix.types.variant_t* v) { return (pelnelix.types.hk*)((byte*)v + 8); }
        internal static pelnelix.types.hk* VariantHkConst(pelnelix.types.variant_t* v) { return (pelnelix.types.hk*)((byte*)v + 8); }
        internal static pelnelix.types.hk** VariantHkPointer(pelnelix.types.variant_t* v) { return (pelnelix.types.hk**)((byte*)v + 8); }
        internal static pelnelix.types.hk** VariantHkPointerConst(pelnelix.types.variant_t* v) { return (pelnelix.types.hk**)((byte*)v + 8); }

        internal static pelnelix.types.dn* VariantDn(pelnelix.types.variant_t* v) { return (pelnelix.types.dn*)((byte*)v + 8); }
        internal static pelnelix.types.dn* VariantDnConst(pelnelix.types.variant_t* v) { return (pelnelix.types.dn*)((byte*)v + 8); }
        internal static pelnelix.types.dn** VariantDnPointer(pelnelix.types.variant_t* v) { return (pelnelix.types.dn**)((byte*)v + 8); }
        internal static pelnelix.types.dn** VariantDnPointerConst(pelnelix.types.variant_t* v) { return (pelnelix.types.dn**)((byte*)v + 8); }

        internal static pelnelix.types.hp* VariantHp(pelnelix.types.variant_t* v) { return (pelnelix.types.hp*)((byte*)v + 8); }
        internal static pelnelix.types.hp* VariantHpConst(pelnelix.types.variant_t* v) { return (pelnelix.types.hp*)((byte*)v + 8); }
        internal static pelnelix.types.hp** VariantHpPointer(pelnelix.types.variant_t* v) { return (pelnelix.types.hp**)((byte*)v + 8); }
        internal static pelnelix.types.hp** VariantHpPointerConst(pelnelix.types.variant_t* v) { return (pelnelix.types.hp**)((byte*)v + 8); }

        internal static pelnelix.types.hs* VariantHs(pelnelix.types.variant_t* v) { return (pelnelix.types.hs*)((byte*)v + 8); }
        internal static pelnelix.types.hs* VariantHsConst(pelnelix.types.variant_t* v) { return (pelnelix.types.hs*)((byte*)v + 8); }
        internal static pelnelix.types.hs** VariantHsPointer(pelnelix.types.variant_t* v) { return (pelnelix.types.hs**)((byte*)v + 8); }
        internal static pelnelix.types.hs** VariantHsPointerConst(pelnelix.types.variant_t* v) { return (pelnelix.types.hs**)((byte*)v + 8); }

        internal static pelnelix.hv* VariantHv(pelnelix.types.variant_t* v) { return (pelnelix.hv*)((byte*)v + 8); }
        internal static pelnelix.hv* VariantHvConst(pelnelix.types.variant_t* v) { return (pelnelix.hv*)((byte*)v + 8); }
        internal static pelnelix.hv** VariantHvPointer(pelnelix.types.variant_t* v) { return (pelnelix.hv**)((byte*)v + 8); }
        internal static pelnelix.hv** VariantHvPointerConst(pelnelix.types.variant_t* v) { return (pelnelix.hv**)((byte*)v + 8); }

        /// <summary>
        /// Returns instance unchanged.
        /// </summary>
        internal static pelnelix.IObject* ObjectSelf(pelnelix.IObject* instance)
        {
            return instance;
        }

        internal static int ResultFromWin32Error(uint value)
        {
            switch (value)
            {
                // Only a zero Win32 code maps to success. All other codes map to negative values,
                // which PELNELIX_FAILED treats as failures.
                case 0: return 0;
                // Several codes share a result: 1 and 50, 87 and 160, 122 and 234, and the
                // fall-through pair 32 and 33. Code 31 maps to the same value FreeMemory reports
                // when HeapFree fails.
                case 1: return -2147483582;
                case 2: return -2147417854;
                case 3: return -2147417853;
                case 5: return -2147483579;
                case 6: return -2147417855;
                case 8: return -2147483583;
                case 24: return -2147483556;
                case 31: return -2147483573;
                case 32:
                case 33: return -2147417852;
                case 50: return -2147483582;
                case 87: return -2147483578;
                case 112: return -2147483550;
                case 122: return -2147483580;
                case 123: return -2147417847;
                case 127: return -2147417849;
                case 160: return -2147483578;
                case 183: return -2147417851;
                case 234: return -2147483580;
                case 1168: return -2147483572;
                case 1347: return -2147417840;
                case 1413: return -2147483554;
                case 1450: return -2147483540;
                case 1460: return -2147483103;
                case 14001: return -2147417848;
                // Any code not listed above, such as 4, gets this catch-all failure value.
                default: return -2147417856;
            }
        }

        /// <summary>
        /// GetLastError holds the calling thread's most recent error and later calls can overwrite
        /// it, so this must run right after the failing call.
        /// </summary>
        internal static int ResultFromLastError()
        {
            return ResultFromWin32Error(GetLastError());
        }

        internal static int FreeModule(HINSTANCE__* module)
        {
            // FreeLibrary returns nonzero on success, which gives 0. On failure, the last error is
            // converted right away, before anything else can overwrite it.
            return FreeLibrary(module) != 0 ? 0 : ResultFromWin32Error(GetLastError());
        }

        internal static int FileClose(pelnelix.windows.File* file)
        {
            // The slot is set to -1 before closing, so the File stops holding the handle even when
            // CloseHandle fails; the old handle is still the one closed.
            void* handle = *(void**)file;
            *(void**)file = (void*)(-1);
            return CloseHandle(handle) != 0 ? 0 : ResultFromWin32Error(GetLastError());
        }

        internal static int FileOpen(pelnelix.windows.File* file, ushort* name, uint accessMode, uint createDisposition, uint flags)
        {
            uint disposition;
            // Translates this module's disposition numbering into CreateFileW's: 1 becomes 2 and 2
            // becomes 1, 3 and 4 swap, 5 stays 5, and any other value falls back to 3.
            switch (createDisposition)
            {
                case 1u: disposition = 2u; break;
                case 2u: disposition = 1u; break;
                case 3u: disposition = 4u; break;
                case 4u: disposition = 3u; break;
                case 5u: disposition = 5u; break;
                default: disposition = 3u; break;
            }
            // accessMode carries two sets of bits. The low three become the desired access and
            // bits 16 to 18 become the share mode, so 0x10003 gives desired access 0xC0000000 and
            // share mode 1.
            uint shareMode = ToWin32ShareMode(accessMode);
            uint desiredAccess = ToWin32Access(accessMode);
            void* handle = CreateFileW((char*)name, desiredAccess, shareMode, null, disposition, ToWin32Flags(flags), null);
            *(void**)file = handle;
            // The handle is stored even when CreateFileW fails, so the slot then holds -1, the
            // invalid handle value. The returned code comes from the last error.
            return handle != (void*)(-1) ? 0 : ResultFromWin32Error(GetLastError());
        }

        /// <summary>
        /// Passes every argument straight to CreateFileW without translation; storing the handle
        /// and building the result work as in the other overload.
        /// </summary>
        internal static int FileOpen(pelnelix.windows.File* file, char* fileName, uint desiredAccess, uint shareMode, _SECURITY_ATTRIBUTES* securityAttributes, uint creationDisposition, uint flagsAndAttributes, void* templateFile)
        {
            void* handle = CreateFileW(fileName, desiredAccess, shareMode, securityAttributes, creationDisposition, flagsAndAttributes, templateFile);
            *(void**)file = handle;
            return handle != (void*)(-1) ? 0 : ResultFromWin32Error(GetLastError());
        }

        /// <summary>
        /// Maps input bit 1 to 0x80000000, bit 2 to 0x40000000 and bit 4 to 0x20000000, ignoring
        /// all other bits; 5 gives 0xA0000000 and 0 gives 0.
        /// </summary>
        internal static uint ToWin32Access(uint access)
        {
            uint result = 0u;
            if ((access & 1u) != 0u)
            {
                result = 2147483648u;
            }
            if ((access & 2u) != 0u)
            {
                result |= 1073741824u;
            }
            if ((access & 4u) != 0u)
            {
                result |= 536870912u;
            }
            return result;
        }

        /// <summary>
        /// Bits 65536, 131072 and 262144 become 1, 2 and 4. Low bits are ignored, which is why
        /// FileOpen can pass the same accessMode here and to ToWin32Access.
        /// </summary>
        internal static uint ToWin32ShareMode(uint mode)
        {
            uint result = 0u;
            if ((mode & 65536u) != 0u)
            {
                result = 1u;
            }
            if ((mode & 131072u) != 0u)
            {
                result |= 2u;
            }
            if ((mode & 262144u) != 0u)
            {
                result |= 4u;
            }
            return result;
        }

        /// <summary>
        /// Each tested input bit sets one output bit and untested bits are dropped; 2|4|131072
        /// gives 32|2|268435456 = 268435490.
        /// </summary>
        internal static uint ToWin32Flags(uint flags)
        {
            uint result = 0u;
            if ((flags & 1u) != 0u)
            {
                result = 1u;
            }
            if ((flags & 2u) != 0u)
            {
                result |= 32u;
            }
            if ((flags & 4u) != 0u)
            {
                result |= 2u;
            }
            if ((flags & 8u) != 0u)
            {
                result |= 4u;
            }
            if ((flags & 65536u) != 0u)
            {
                result |= 536870912u;
            }
            if ((flags & 131072u) != 0u)
            {
                result |= 268435456u;
            }
            if ((flags & 262144u) != 0u)
            {
                result |= 134217728u;
            }
            return result;
        }

        /// <summary>
        /// Passes 1 and 2 through unchanged and turns every other value, including unknown ones,
        /// into 0.
        /// </summary>
        internal static uint ToWin32MoveMethod(uint method)
        {
            switch (method)
            {
                case 1u: return 1u;
                case 2u: return 2u;
                default: return 0u;
            }
        }
    }
}
