/*
 * Low-level helpers over raw native memory with 4-byte fields: byte-range copy and fill routines,
 * checked iterators over a buffer whose begin and end pointers sit at offsets 12 and 16, counted
 * wide strings that keep short text inline and longer text on the heap, and accessors that
 * reinterpret a tagged variant's payload at offset 8. Checked helpers compare an owner word at
 * offset 0 and send a failed check to _invalid_parameter_noinfo. Handle wrappers keep one
 * interface pointer in their first word. An initializer zeroes that word, one getter reads it, and
 * a slot getter returns its address so a callee can fill it. The Initialize methods return their
 * self argument.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Copies [_First, _Last) so that it ends just before _Dest and returns the new start. For
	/// _First 0x100, _Last 0x104 and _Dest 0x210, num is 4, the bytes land at 0x20C..0x20F and
	/// 0x20C is returned. The tag parameters are never read and only select this overload.
	/// memmove_s tolerates overlap, so a right shift inside one buffer works.
	/// </summary>
	internal static unsafe byte* CopyBackwardScalar(byte* _First, byte* _Last, byte* _Dest, std.random_access_iterator_tag destCategory, std._Scalar_ptr_iterator_tag iteratorTag, std._Range_checked_iterator_tag rangeTag)
	{
		// The length is narrowed to int. An empty range gives num 0, skips the copy and returns
		// _Dest itself.
		int num = (int)(_Last - _First);
		byte* result = checked(_Dest - num);
		if (num > 0)
		{
			// Destination size and count are both num, so memmove_s has no extra room to check
			// against. The caller must already own the num bytes that end at _Dest.
			Module1.memmove_s((void*)result, (uint)num, (void*)_First, (uint)num);
		}
		return result;
	}

	/// <summary>
	/// Same arithmetic and result as CopyBackwardScalar, selected by the undefined-move tag instead
	/// of the scalar-pointer tag.
	/// </summary>
	internal static unsafe byte* CopyBackwardUndefinedMove(byte* _First, byte* _Last, byte* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
	{
		int num = (int)(_Last - _First);
		byte* result = checked(_Dest - num);
		if (num > 0)
		{
			Module1.memmove_s((void*)result, (uint)num, (void*)_First, (uint)num);
		}
		return result;
	}

	/// <summary>
	/// Returns an empty tag value. The iterator argument is not read and serves only to select an
	/// overload.
	/// </summary>
	internal static unsafe std._Undefined_move_tag CreateUndefinedMoveTag(byte** iterator)
	{
		std._Undefined_move_tag result = default(std._Undefined_move_tag);
		return result;
	}

	/// <summary>
	/// Untagged backward copy with the same arithmetic. It returns _Dest minus the range length.
	/// </summary>
	internal static unsafe byte* CopyBackward(byte* _First, byte* _Last, byte* _Dest)
	{
		int num = (int)(_Last - _First);
		byte* result = checked(_Dest - num);
		if (num > 0)
		{
			Module1.memmove_s((void*)result, (uint)num, (void*)_First, (uint)num);
		}
		return result;
	}

	/// <summary>
	/// Writes *_Val into every byte of [_First, _Last). Equal pointers mean an empty range and
	/// nothing is written. The loop stops only on equality, so _Last must be reachable by stepping
	/// forward from _First.
	/// </summary>
	internal static unsafe void FillRange(byte* _First, byte* _Last, byte* _Val)
	{
		if (_First != _Last)
		{
			do
			{
				*_First = *_Val;
				_First += 1;
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// Same fill as FillRange, walking a local copy of _First.
	/// </summary>
	internal static unsafe void FillRangeLocal(byte* _First, byte* _Last, byte* _Val)
	{
		byte* _First2 = _First;
		if (_First != _Last)
		{
			do
			{
				*_First2 = *_Val;
				_First2 += 1;
			}
			while (_First2 != _Last);
		}
	}

	/// <summary>
	/// Compares only the first word of each iterator, the owner copied in by
	/// AssignIteratorFromContainer, not a position.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorBaseEquals(std._Iterator_base_aux* self, std._Iterator_base_aux* _Other)
	{
		return *(int*)self == *(int*)_Other;
	}

	/// <summary>
	/// Both iterators must carry the same nonzero owner word, otherwise the invalid-parameter
	/// handler is called. The result then compares the element pointers at offset 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckedIteratorEquals(std.ByteVectorConstIterator* self, std.ByteVectorConstIterator* _Right)
	{
		uint num = *(uint*)self;
		// Two owner words of 0 still reach the handler, because the zero test comes before the
		// equality test.
		if (num == 0u || num != *(uint*)_Right)
		{
			Module1._invalid_parameter_noinfo();
		}
		return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Negated form of CheckedIteratorEquals with the same owner check.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckedIteratorNotEquals(std.ByteVectorConstIterator* self, std.ByteVectorConstIterator* _Right)
	{
		uint num = *(uint*)self;
		if (num == 0u || num != *(uint*)_Right)
		{
			Module1._invalid_parameter_noinfo();
		}
		return *(int*)((byte*)self + 4) != *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Forward counterpart: copies the range to start at _Dest and returns _Dest plus its length.
	/// Copying 4 bytes to 0x200 returns 0x204, where a following copy would continue.
	/// </summary>
	internal static unsafe byte* CopyForwardScalar(byte* _First, byte* _Last, byte* _Dest, std.random_access_iterator_tag destCategory, std._Scalar_ptr_iterator_tag iteratorTag, std._Range_checked_iterator_tag rangeTag)
	{
		int num = (int)(_Last - _First);
		byte* ptr = checked(_Dest + num);
		if (num > 0)
		{
			Module1.memmove_s((void*)_Dest, (uint)num, (void*)_First, (uint)num);
		}
		return ptr;
	}

	/// <summary>
	/// Returns tag unchanged. first and last are not read.
	/// </summary>
	internal static unsafe std.random_access_iterator_tag* IdentityRandomAccessTag(std.random_access_iterator_tag* tag, byte** first, byte** last)
	{
		return tag;
	}

	/// <summary>
	/// Unwraps an iterator slot to its raw pointer. The tag only selects this overload.
	/// </summary>
	internal static unsafe byte* GetIteratorBase(byte** _It, std._Unchanged_checked_iterator_base_type_tag tag)
	{
		return *_It;
	}

	/// <summary>
	/// Same unwrap without a tag.
	/// </summary>
	internal static unsafe byte* GetIteratorBase(byte** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Untagged forward copy with the same arithmetic as CopyForwardScalar.
	/// </summary>
	internal static unsafe byte* CopyForward(byte* _First, byte* _Last, byte* _Dest)
	{
		int num = (int)(_Last - _First);
		byte* ptr = checked(_Dest + num);
		if (num > 0)
		{
			Module1.memmove_s((void*)_Dest, (uint)num, (void*)_First, (uint)num);
		}
		return ptr;
	}

	/// <summary>
	/// Empty body: byte elements need no per-element teardown, so neither the range nor the
	/// allocator argument is touched.
	/// </summary>
	internal static unsafe void DestroyRange(byte* _First, byte* _Last, std.NativeCopyMarker* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Returns an empty tag. Neither pointer is read.
	/// </summary>
	internal static unsafe std._Scalar_ptr_iterator_tag CreateScalarPtrTag(byte** first, byte** last)
	{
		std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Untagged form, also empty.
	/// </summary>
	internal static unsafe void DestroyRange(byte* _First, byte* _Last, std.NativeCopyMarker* _Al)
	{
	}

	/// <summary>
	/// Empty body. Neither the buffer nor the range is touched.
	/// </summary>
	internal static unsafe void DestroyBuffer(std.CharBuffer* self, byte* _First, byte* _Last)
	{
	}

	/// <summary>
	/// Builds an iterator at the buffer's end pointer (offset 16), owned by the buffer's first
	/// word. The owner word is zeroed first, and the handler is called if begin (offset 12) lies
	/// past end.
	/// </summary>
	internal static unsafe std.ByteVectorIterator* CopyRangeView(std.CharBuffer* self, std.ByteVectorIterator* result)
	{
		byte* ptr = *(byte**)((byte*)self + 16);
		*(int*)result = 0;
		if (*(byte**)((byte*)self + 12) > ptr)
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)self;
		*(byte**)((byte*)result + 4) = ptr;
		return result;
	}

	/// <summary>
	/// An iterator counts as valid while its owner word is nonzero. ResetIterator sets that word to
	/// zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsIteratorValid(std._Iterator_base_aux* self)
	{
		return *(int*)self != 0;
	}

	/// <summary>
	/// Reads the container pointer held in the first word.
	/// </summary>
	internal static unsafe std._Container_base_aux* GetContainerBase(std._Aux_cont* self)
	{
		return *(std._Container_base_aux**)self;
	}

	/// <summary>
	/// The mutable iterator shares the const iterator's layout, so the cast lets
	/// AdvanceConstIterator move it in place. self is returned after the move.
	/// </summary>
	internal static unsafe std.ByteVectorIterator* AdvanceIterator(std.ByteVectorIterator* self, int _Off)
	{
		Module1.AdvanceConstIterator((std.ByteVectorConstIterator*)self, _Off);
		return self;
	}

	/// <summary>
	/// Zeroing the owner word makes IsIteratorValid return false for this iterator.
	/// </summary>
	internal static unsafe std._Iterator_base_aux* ResetIterator(std._Iterator_base_aux* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Same first-word zeroing for the handle types. Only the first word is cleared.
	/// </summary>
	internal static unsafe std.IteratorHandle* ResetHandle(std.IteratorHandle* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe std.StringIteratorHandle* ResetStringHandle(std.StringIteratorHandle* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Copies the container's first word into the iterator. Two iterators assigned from the same
	/// container therefore compare equal in IteratorBaseEquals.
	/// </summary>
	internal static unsafe void AssignIteratorFromContainer(std._Iterator_base_aux* self, std._Container_base_aux* _Pcont)
	{
		*(int*)self = *(int*)_Pcont;
	}

	/// <summary>
	/// _Ptr must lie between the container's begin (offset 12) and end (offset 16), end included.
	/// With begin 0x1000 and end 0x1004, 0x1004 passes, while 0x1005 or a null container goes to
	/// the handler. Owner and pointer are written after the check.
	/// </summary>
	internal static unsafe std.ByteVectorConstIterator* MakeCheckedIterator(std.ByteVectorConstIterator* self, byte* _Ptr, std._Container_base_aux* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || *(byte**)((byte*)_Pvector + 12) > _Ptr || _Ptr > *(byte**)((byte*)_Pvector + 16))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)self = *(int*)_Pvector;
		*(byte**)((byte*)self + 4) = _Ptr;
		return self;
	}

	/// <summary>
	/// Same construction for the mutable iterator type.
	/// </summary>
	internal static unsafe std.ByteVectorIterator* MakeCheckedIteratorView(std.ByteVectorIterator* self, byte* _Ptr, std._Container_base_aux* _Pvector)
	{
		*(int*)self = 0;
		if (_Pvector == null || *(byte**)((byte*)_Pvector + 12) > _Ptr || _Ptr > *(byte**)((byte*)_Pvector + 16))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)self = *(int*)_Pvector;
		*(byte**)((byte*)self + 4) = _Ptr;
		return self;
	}

	/// <summary>
	/// Counterpart of CopyRangeView, positioned at the begin pointer (offset 12) instead of the
	/// end.
	/// </summary>
	internal static unsafe std.ByteVectorIterator* CopyRangeFromBuffer(std.CharBuffer* self, std.ByteVectorIterator* result)
	{
		byte* ptr = *(byte**)((byte*)self + 12);
		*(int*)result = 0;
		if (ptr > *(byte**)((byte*)self + 16))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)result = *(int*)self;
		*(byte**)((byte*)result + 4) = ptr;
		return result;
	}

	/// <summary>
	/// Forwards to the three-argument ResizeBuffer with 0 as the last argument.
	/// </summary>
	internal static unsafe void ResizeBuffer(std.CharBuffer* self, uint _Newsize)
	{
		Module1.ResizeBuffer(self, _Newsize, 0);
	}

	/// <summary>
	/// Size in bytes is end minus begin. Begin 0x1000 and end 0x1008 give 8.
	/// </summary>
	internal static unsafe uint GetBufferSize(std.CharBuffer* self)
	{
		return (uint)(*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12));
	}

	/// <summary>
	/// _Pos must be below the size. With size 5, position 4 returns begin plus 4, while 5 goes to
	/// the handler.
	/// </summary>
	internal static unsafe byte* GetBufferPointerAt(std.CharBuffer* self, uint _Pos)
	{
		if (_Pos >= (uint)(*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12)))
		{
			Module1._invalid_parameter_noinfo();
		}
		return *(byte**)((byte*)self + 12) + (int)_Pos;
	}

	/// <summary>
	/// Copies a managed byte array into a native buffer. The buffer is first resized to the array
	/// length, then Marshal.Copy writes from the begin pointer. A null source is treated as an
	/// empty array.
	/// </summary>
	internal static unsafe void InteropConvert(byte[] source, std.CharBuffer* output)
	{
		byte[] array;
		if (source == null)
		{
			array = new byte[0];
		}
		else
		{
			array = source;
		}
		Module1.ResizeBuffer(output, (uint)array.Length, 0);
		// Matches the position-0 test in GetBufferPointerAt. A size of zero, as from a null or
		// empty source, reaches the handler before the copy.
		if (0u >= (uint)(*(int*)((byte*)output + 16) - *(int*)((byte*)output + 12)))
		{
			Module1._invalid_parameter_noinfo();
		}
		// The begin pointer is read as a 32-bit int, matching the 4-byte field layout used
		// throughout.
		IntPtr destination = new IntPtr(*(int*)((byte*)output + 12));
		Marshal.Copy(array, 0, destination, array.Length);
	}

	/// <summary>
	/// The handle holds one engine pointer in its first word. Zeroing it gives an empty handle
	/// until a pointer is stored through GetMoebiusEngineSlot.
	/// </summary>
	internal static unsafe Native.NativeMoebius* InitializeMoebiusHandle(Native.NativeMoebius* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe jalsanor_engine.IKASMoebius* GetMoebiusEngine(Native.NativeMoebius* self)
	{
		return *(jalsanor_engine.IKASMoebius**)self;
	}

	/// <summary>
	/// Returns the address of the stored pointer rather than its value, so a callee can write a new
	/// interface pointer into the handle.
	/// </summary>
	internal static unsafe jalsanor_engine.IKASMoebius** GetMoebiusEngineSlot(Native.NativeMoebius* self)
	{
		return (jalsanor_engine.IKASMoebius**)self;
	}

	/// <summary>
	/// Uses the same one-pointer layout and the same three accessors as the engine handle.
	/// </summary>
	internal static unsafe Native.NativeTransportFactoryObject* InitializeTransportHandle(Native.NativeTransportFactoryObject* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe tp.ip.ITransportFactory* GetTransportFactory(Native.NativeTransportFactoryObject* self)
	{
		return *(tp.ip.ITransportFactory**)self;
	}

	internal static unsafe tp.ip.ITransportFactory** GetTransportFactorySlot(Native.NativeTransportFactoryObject* self)
	{
		return (tp.ip.ITransportFactory**)self;
	}

	/// <summary>
	/// Same read as GetMoebiusEngine.
	/// </summary>
	internal static unsafe jalsanor_engine.IKASMoebius* GetMoebiusFromHandle(Native.NativeMoebius* self)
	{
		return *(jalsanor_engine.IKASMoebius**)self;
	}

	/// <summary>
	/// Same read as GetTransportFactory.
	/// </summary>
	internal static unsafe tp.ip.ITransportFactory* GetTransportFactoryFromHandle(Native.NativeTransportFactoryObject* self)
	{
		return *(tp.ip.ITransportFactory**)self;
	}

	/// <summary>
	/// Same owner-word comparison as IteratorBaseEquals, for the secure iterator base.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SecureIteratorEquals(std._Iterator_base_secure* self, std._Iterator_base_secure* _Other)
	{
		return *(int*)self == *(int*)_Other;
	}

	/// <summary>
	/// Valid while the owner word is nonzero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSecureIteratorValid(std._Iterator_base_secure* self)
	{
		return *(int*)self != 0;
	}

	/// <summary>
	/// Passes fixed flag and mask values to SetStreamState and returns the same stream.
	/// </summary>
	internal static unsafe std.ios_base* ApplyStreamState(std.ios_base* _Iosbase)
	{
		Module1.SetStreamState(_Iosbase, 2048, 3584);
		return _Iosbase;
	}

	/// <summary>
	/// Counts 16-bit units before the first zero. "ab" followed by a zero gives 2, and a null
	/// pointer gives 0 without any memory read.
	/// </summary>
	internal static unsafe uint GetWideLength(ushort* p)
	{
		uint num = 0u;
		if (p == null)
		{
			return num;
		}
		while (*p != 0)
		{
			num += 1u;
			p++;
		}
		return num;
	}

	/// <summary>
	/// Writes c into n consecutive units starting at s and returns s. An n of 0 writes nothing, and
	/// no terminator is added.
	/// </summary>
	internal static unsafe ushort* FillWideChars(ushort* s, uint n, ushort c)
	{
		ushort* ptr = s;
		if (n == 0u)
		{
			return s;
		}
		do
		{
			*ptr = c;
			n -= 1u;
			ptr++;
		}
		while (n > 0u);
		return s;
	}

	/// <summary>
	/// Takes bits 16 to 30. The arithmetic shift copies the sign bit down, but the 0x7FFF mask
	/// drops it: 0x80040001 shifts to 0xFFFF8004 and masks to 4, while 0x00050003 gives 5.
	/// </summary>
	internal static int PELNELIX_GET_RESULT_FACILITY(int res)
	{
		return res >> 16 & 32767;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe Native.NonCopyable* ReturnNonCopyable(Native.NonCopyable* self)
	{
		return self;
	}

	internal static unsafe void DestroyNonCopyable(Native.NonCopyable* self)
	{
	}

	/// <summary>
	/// Stores rc in the first word and returns self.
	/// </summary>
	internal static unsafe Native.fmt_rc* SetFormatResultCode(Native.fmt_rc* self, int rc)
	{
		*(int*)self = rc;
		return self;
	}

	/// <summary>
	/// The payload sits 24 bytes into the exception object. The returned pointer aliases it and
	/// does not copy it.
	/// </summary>
	internal static unsafe Native.types.NativeBuffer32* GetExceptionPayload(Native.Exception* self)
	{
		return (Native.types.NativeBuffer32*)((byte*)self + 24);
	}

	/// <summary>
	/// The base object starts at the same address, so the cast hands the whole object to the base
	/// teardown.
	/// </summary>
	internal static unsafe void DisposeRuntimeError(Native.RuntimeError* self)
	{
		Module1.DestroyRuntimeErrorBase((Native.RuntimeErrorBase*)self);
	}

	/// <summary>
	/// The result code is read from offset 60.
	/// </summary>
	internal static unsafe int GetResultCode(Native.ResultCodeException* self)
	{
		return *(int*)((byte*)self + 60);
	}

	/// <summary>
	/// Forwards to the base teardown, as DisposeRuntimeError does.
	/// </summary>
	internal static unsafe void DisposeResultCodeException(Native.ResultCodeException* self)
	{
		Module1.DestroyResultCodeExceptionBase((Native.ResultCodeExceptionBase*)self);
	}

	/// <summary>
	/// The first word of a variant is its type tag. Every payload accessor below reads from offset
	/// 8 instead.
	/// </summary>
	internal static unsafe Native.types.variant_t.valtype_t GetVariantType(Native.types.variant_t* self)
	{
		return (Native.types.variant_t.valtype_t)(*(int*)self);
	}

	/// <summary>
	/// The visitor's only state is the variant pointer stored in its first word.
	/// AcceptVariantVisitor later passes both to VisitVariant.
	/// </summary>
	internal static unsafe Native.types.variant_t.init_variant_visitor* InitVariantVisitor(Native.types.variant_t.init_variant_visitor* visitor, Native.types.variant_t* self)
	{
		*(Native.types.variant_t**)visitor = self;
		return visitor;
	}

	internal static unsafe void DestroyVariantVisitor(Native.types.variant_t.init_variant_visitor* visitor)
	{
	}

	/// <summary>
	/// No payload accessor checks the tag from GetVariantType, so callers must match the accessor
	/// to the tag or the bytes are misread. The View forms return the same address. The Ref forms
	/// treat that offset as holding a pointer to the payload type.
	/// </summary>
	internal static unsafe Native.types.empty_t* GetVariantEmpty(Native.types.variant_t* v)
	{
		return (Native.types.empty_t*)((byte*)v + 8);
	}

	internal static unsafe Native.types.empty_t* GetVariantEmptyView(Native.types.variant_t* v)
	{
		return (Native.types.empty_t*)((byte*)v + 8);
	}

	internal static unsafe Native.types.empty_t** GetVariantEmptyRef(Native.types.variant_t* v)
	{
		return (Native.types.empty_t**)((byte*)v + 8);
	}

	internal static unsafe Native.types.empty_t** GetVariantEmptyRefView(Native.types.variant_t* v)
	{
		return (Native.types.empty_t**)((byte*)v + 8);
	}

	internal static unsafe Native.types.null_t* GetVariantNull(Native.types.variant_t* v)
	{
		return (Native.types.null_t*)((byte*)v + 8);
	}

	internal static unsafe Native.types.null_t* GetVariantNullView(Native.types.variant_t* v)
	{
		return (Native.types.null_t*)((byte*)v + 8);
	}

	internal static unsafe Native.types.null_t** GetVariantNullRef(Native.types.variant_t* v)
	{
		return (Native.types.null_t**)((byte*)v + 8);
	}

	internal static unsafe Native.types.null_t** GetVariantNullRefView(Native.types.variant_t* v)
	{
		return (Native.types.null_t**)((byte*)v + 8);
	}

	/// <summary>
	/// A bool payload is read through a one-byte pointer at the shared offset 8.
	/// </summary>
	internal static unsafe bool* GetVariantBool(Native.types.variant_t* v)
	{
		return (bool*)((byte*)v + 8);
	}

	internal static unsafe bool* GetVariantBoolView(Native.types.variant_t* v)
	{
		return (bool*)((byte*)v + 8);
	}

	internal static unsafe bool** GetVariantBoolRef(Native.types.variant_t* v)
	{
		return (bool**)((byte*)v + 8);
	}

	internal static unsafe bool** GetVariantBoolRefView(Native.types.variant_t* v)
	{
		return (bool**)((byte*)v + 8);
	}

	internal static unsafe sbyte* GetVariantSByte(Native.types.variant_t* v)
	{
		return (sbyte*)((byte*)v + 8);
	}

	internal static unsafe sbyte* GetVariantSByteView(Native.types.variant_t* v)
	{
		return (sbyte*)((byte*)v + 8);
	}

	internal static unsafe sbyte** GetVariantSByteRef(Native.types.variant_t* v)
	{
		return (sbyte**)((byte*)v + 8);
	}

	internal static unsafe sbyte** GetVariantSByteRefView(Native.types.variant_t* v)
	{
		return (sbyte**)((byte*)v + 8);
	}

	internal static unsafe short* GetVariantShort(Native.types.variant_t* v)
	{
		return (short*)((byte*)v + 8);
	}

	internal static unsafe short* GetVariantShortView(Native.types.variant_t* v)
	{
		return (short*)((byte*)v + 8);
	}

	internal static unsafe short** GetVariantShortRef(Native.types.variant_t* v)
	{
		return (short**)((byte*)v + 8);
	}

	internal static unsafe short** GetVariantShortRefView(Native.types.variant_t* v)
	{
		return (short**)((byte*)v + 8);
	}

	internal static unsafe int* GetVariantInt(Native.types.variant_t* v)
	{
		return (int*)((byte*)v + 8);
	}

	internal static unsafe int* GetVariantIntView(Native.types.variant_t* v)
	{
		return (int*)((byte*)v + 8);
	}

	internal static unsafe int** GetVariantIntRef(Native.types.variant_t* v)
	{
		return (int**)((byte*)v + 8);
	}

	internal static unsafe int** GetVariantIntRefView(Native.types.variant_t* v)
	{
		return (int**)((byte*)v + 8);
	}

	/// <summary>
	/// Eight-byte payloads start at the same offset 8 as the one-byte ones, so every type shares
	/// one payload slot.
	/// </summary>
	internal static unsafe long* GetVariantLong(Native.types.variant_t* v)
	{
		return (long*)((byte*)v + 8);
	}

	internal static unsafe long* GetVariantLongView(Native.types.variant_t* v)
	{
		return (long*)((byte*)v + 8);
	}

	internal static unsafe long** GetVariantLongRef(Native.types.variant_t* v)
	{
		return (long**)((byte*)v + 8);
	}

	internal static unsafe long** GetVariantLongRefView(Native.types.variant_t* v)
	{
		return (long**)((byte*)v + 8);
	}

	internal static unsafe byte* GetVariantByte(Native.types.variant_t* v)
	{
		return (byte*)((byte*)v + 8);
	}

	internal static unsafe byte* GetVariantByteView(Native.types.variant_t* v)
	{
		return (byte*)((byte*)v + 8);
	}

	internal static unsafe byte** GetVariantByteRef(Native.types.variant_t* v)
	{
		return (byte**)((byte*)v + 8);
	}

	internal static unsafe byte** GetVariantByteRefView(Native.types.variant_t* v)
	{
		return (byte**)((byte*)v + 8);
	}

	internal static unsafe ushort* GetVariantUShort(Native.types.variant_t* v)
	{
		return (ushort*)((byte*)v + 8);
	}

	internal static unsafe ushort* GetVariantUShortView(Native.types.variant_t* v)
	{
		return (ushort*)((byte*)v + 8);
	}

	internal static unsafe ushort** GetVariantUShortRef(Native.types.variant_t* v)
	{
		return (ushort**)((byte*)v + 8);
	}

	internal static unsafe ushort** GetVariantUShortRefView(Native.types.variant_t* v)
	{
		return (ushort**)((byte*)v + 8);
	}

	internal static unsafe uint* GetVariantUInt(Native.types.variant_t* v)
	{
		return (uint*)((byte*)v + 8);
	}

	internal static unsafe uint* GetVariantUIntView(Native.types.variant_t* v)
	{
		return (uint*)((byte*)v + 8);
	}

	internal static unsafe uint** GetVariantUIntRef(Native.types.variant_t* v)
	{
		return (uint**)((byte*)v + 8);
	}

	internal static unsafe uint** GetVariantUIntRefView(Native.types.variant_t* v)
	{
		return (uint**)((byte*)v + 8);
	}

	internal static unsafe ulong* GetVariantULong(Native.types.variant_t* v)
	{
		return (ulong*)((byte*)v + 8);
	}

	internal static unsafe ulong* GetVariantULongView(Native.types.variant_t* v)
	{
		return (ulong*)((byte*)v + 8);
	}

	internal static unsafe ulong** GetVariantULongRef(Native.types.variant_t* v)
	{
		return (ulong**)((byte*)v + 8);
	}

	internal static unsafe ulong** GetVariantULongRefView(Native.types.variant_t* v)
	{
		return (ulong**)((byte*)v + 8);
	}

	/// <summary>
	/// The date-time payload uses the same slot. Its layout is defined by datetime_t, not here.
	/// </summary>
	internal static unsafe datetime_t* GetVariantDateTime(Native.types.variant_t* v)
	{
		return (datetime_t*)((byte*)v + 8);
	}

	internal static unsafe datetime_t* GetVariantDateTimeView(Native.types.variant_t* v)
	{
		return (datetime_t*)((byte*)v + 8);
	}

	internal static unsafe datetime_t** GetVariantDateTimeRef(Native.types.variant_t* v)
	{
		return (datetime_t**)((byte*)v + 8);
	}

	internal static unsafe datetime_t** GetVariantDateTimeRefView(Native.types.variant_t* v)
	{
		return (datetime_t**)((byte*)v + 8);
	}

	internal static unsafe double* GetVariantDouble(Native.types.variant_t* v)
	{
		return (double*)((byte*)v + 8);
	}

	internal static unsafe double* GetVariantDoubleView(Native.types.variant_t* v)
	{
		return (double*)((byte*)v + 8);
	}

	internal static unsafe double** GetVariantDoubleRef(Native.types.variant_t* v)
	{
		return (double**)((byte*)v + 8);
	}

	internal static unsafe double** GetVariantDoubleRefView(Native.types.variant_t* v)
	{
		return (double**)((byte*)v + 8);
	}

	/// <summary>
	/// The object holder is addressed in place at offset 8, not copied out.
	/// </summary>
	internal static unsafe Native.ObjectHolder* GetVariantObject(Native.types.variant_t* v)
	{
		return (Native.ObjectHolder*)((byte*)v + 8);
	}

	internal static unsafe Native.ObjectHolder* GetVariantObjectView(Native.types.variant_t* v)
	{
		return (Native.ObjectHolder*)((byte*)v + 8);
	}

	internal static unsafe Native.ObjectHolder** GetVariantObjectRef(Native.types.variant_t* v)
	{
		return (Native.ObjectHolder**)((byte*)v + 8);
	}

	internal static unsafe Native.ObjectHolder** GetVariantObjectRefView(Native.types.variant_t* v)
	{
		return (Native.ObjectHolder**)((byte*)v + 8);
	}

	internal static unsafe Native.types.Element* GetVariantElement(Native.types.variant_t* v)
	{
		return (Native.types.Element*)((byte*)v + 8);
	}

	internal static unsafe Native.types.Element* GetVariantElementView(Native.types.variant_t* v)
	{
		return (Native.types.Element*)((byte*)v + 8);
	}

	internal static unsafe Native.types.Element** GetVariantElementRef(Native.types.variant_t* v)
	{
		return (Native.types.Element**)((byte*)v + 8);
	}

	internal static unsafe Native.types.Element** GetVariantElementRefView(Native.types.variant_t* v)
	{
		return (Native.types.Element**)((byte*)v + 8);
	}

	/// <summary>
	/// String payloads use NativeBuffer32, so IsEmptyString and AssignString below can work on the
	/// pointer this returns.
	/// </summary>
	internal static unsafe Native.types.NativeBuffer32* GetVariantString(Native.types.variant_t* v)
	{
		return (Native.types.NativeBuffer32*)((byte*)v + 8);
	}

	internal static unsafe Native.types.NativeBuffer32* GetVariantStringView(Native.types.variant_t* v)
	{
		return (Native.types.NativeBuffer32*)((byte*)v + 8);
	}

	internal static unsafe Native.types.NativeBuffer32** GetVariantStringRef(Native.types.variant_t* v)
	{
		return (Native.types.NativeBuffer32**)((byte*)v + 8);
	}

	internal static unsafe Native.types.NativeBuffer32** GetVariantStringRefView(Native.types.variant_t* v)
	{
		return (Native.types.NativeBuffer32**)((byte*)v + 8);
	}

	internal static unsafe Native.types.BinaryValue* GetVariantBinary(Native.types.variant_t* v)
	{
		return (Native.types.BinaryValue*)((byte*)v + 8);
	}

	internal static unsafe Native.types.BinaryValue* GetVariantBinaryView(Native.types.variant_t* v)
	{
		return (Native.types.BinaryValue*)((byte*)v + 8);
	}

	internal static unsafe Native.types.BinaryValue** GetVariantBinaryRef(Native.types.variant_t* v)
	{
		return (Native.types.BinaryValue**)((byte*)v + 8);
	}

	internal static unsafe Native.types.BinaryValue** GetVariantBinaryRefView(Native.types.variant_t* v)
	{
		return (Native.types.BinaryValue**)((byte*)v + 8);
	}

	/// <summary>
	/// The array payload occupies the same slot as every other type.
	/// </summary>
	internal static unsafe Native.types.ArrayValue* GetVariantArray(Native.types.variant_t* v)
	{
		return (Native.types.ArrayValue*)((byte*)v + 8);
	}

	internal static unsafe Native.types.ArrayValue* GetVariantArrayView(Native.types.variant_t* v)
	{
		return (Native.types.ArrayValue*)((byte*)v + 8);
	}

	internal static unsafe Native.types.ArrayValue** GetVariantArrayRef(Native.types.variant_t* v)
	{
		return (Native.types.ArrayValue**)((byte*)v + 8);
	}

	internal static unsafe Native.types.ArrayValue** GetVariantArrayRefView(Native.types.variant_t* v)
	{
		return (Native.types.ArrayValue**)((byte*)v + 8);
	}

	/// <summary>
	/// DisposeBufferIfAllocated below frees this payload only when its first word is nonzero.
	/// </summary>
	internal static unsafe Native.NativeBuffer12* GetVariantBuffer(Native.types.variant_t* v)
	{
		return (Native.NativeBuffer12*)((byte*)v + 8);
	}

	internal static unsafe Native.NativeBuffer12* GetVariantBufferView(Native.types.variant_t* v)
	{
		return (Native.NativeBuffer12*)((byte*)v + 8);
	}

	internal static unsafe Native.NativeBuffer12** GetVariantBufferRef(Native.types.variant_t* v)
	{
		return (Native.NativeBuffer12**)((byte*)v + 8);
	}

	internal static unsafe Native.NativeBuffer12** GetVariantBufferRefView(Native.types.variant_t* v)
	{
		return (Native.NativeBuffer12**)((byte*)v + 8);
	}

	/// <summary>
	/// A slot counts as null when its first word is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNullSlot(Native.NullableSlot* self)
	{
		return !(*(int*)self != 0);
	}

	/// <summary>
	/// Empty means the length word at offset 4 is zero, whatever the data pointer at offset 0
	/// holds.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEmptyString(Native.types.NativeBuffer32* self)
	{
		return !(*(int*)((byte*)self + 4) != 0);
	}

	/// <summary>
	/// Copies another buffer by passing its data pointer (offset 0) and length (offset 4) to
	/// AssignWideString.
	/// </summary>
	internal static unsafe Native.types.NativeBuffer32* AssignString(Native.types.NativeBuffer32* self, Native.types.NativeBuffer32* str)
	{
		Module1.AssignWideString(self, *(ushort**)str, (uint)(*(int*)((byte*)str + 4)));
		return self;
	}

	/// <summary>
	/// Measures s the way GetWideLength does, then assigns that many units. A null or empty s
	/// assigns length 0.
	/// </summary>
	internal static unsafe Native.types.NativeBuffer32* AssignString(Native.types.NativeBuffer32* self, ushort* s)
	{
		uint num;
		ushort* ptr = s;
		num = 0u;
		if (s != null)
		{
			if (*s != 0)
			{
				do
				{
					num += 1u;
					ptr++;
				}
				while (*ptr != 0);
			}
		}
		Module1.AssignWideString(self, s, num);
		return self;
	}

	/// <summary>
	/// Length in 16-bit units sits at offset 20.
	/// </summary>
	internal static unsafe uint GetStringLength(std.WideString* self)
	{
		return (uint)(*(int*)((byte*)self + 20));
	}

	/// <summary>
	/// The capacity at offset 24 decides where the characters are. Below 8 units they sit inline
	/// from offset 4; from 8 up, the word at offset 4 is a heap pointer. Capacity 7 returns self
	/// plus 4, and capacity 15 returns the stored pointer.
	/// </summary>
	internal static unsafe ushort* GetStringData(std.WideString* self)
	{
		byte* ptr;
		if (8u <= (uint)(*(int*)((byte*)self + 24)))
		{
			ptr = *(byte**)((byte*)self + 4);
		}
		else
		{
			ptr = (byte*)self + 4;
		}
		return (ushort*)ptr;
	}

	/// <summary>
	/// Zeroes all three words, so IsBufferAllocated returns false and DisposeBufferIfAllocated
	/// frees nothing.
	/// </summary>
	internal static unsafe Native.BufferHeader* InitializeBuffer(Native.BufferHeader* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Only a nonzero first word is freed, so calling this on a zeroed buffer does nothing.
	/// </summary>
	internal static unsafe void DisposeBufferIfAllocated(Native.NativeBuffer12* self)
	{
		if (*(int*)self != 0)
		{
			Module1.FreeBuffer((Native.BufferHeader*)self);
		}
	}

	/// <summary>
	/// The sentry's status byte sits at offset 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsStreamSentryOk(std.StdStreamWriter.sentry* self)
	{
		return *((byte*)self + 4) != 0;
	}

	/// <summary>
	/// Sets the length, then writes a zero terminator right after it, choosing storage as
	/// GetStringData does. Capacity is not consulted, so _Newsize must already fit. For _Newsize 3
	/// the zero goes into bytes 6 and 7 of the storage.
	/// </summary>
	internal static unsafe void ResizeWideBuffer(std.WideString* self, uint _Newsize)
	{
		*(int*)((byte*)self + 20) = (int)_Newsize;
		byte* ptr2;
		if (8u <= (uint)(*(int*)((byte*)self + 24)))
		{
			ptr2 = *(byte**)((byte*)self + 4);
		}
		else
		{
			ptr2 = (byte*)self + 4;
		}
		*(short*)(ptr2 + _Newsize * 2u) = 0;
	}

	/// <summary>
	/// Allocated means a nonzero first word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsBufferAllocated(Native.BufferHeader* self)
	{
		return !(*(int*)self == 0);
	}

	/// <summary>
	/// Works like CheckedIteratorEquals, except that a fixed sentinel owner value in self skips the
	/// owner check entirely.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckedWideEquals(std.StdStringView* self, std.StdStringView* _Right)
	{
		uint num = *(uint*)self;
		// With self's owner equal to the sentinel, positions are compared directly even when
		// _Right's owner is 0.
		if (num != 4294967292u && (num == 0u || num != *(uint*)_Right))
		{
			Module1._invalid_parameter_noinfo();
		}
		return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Zeroes three words before use. DisposeStringBuffer later hands the object to
	/// DestroyExternalString.
	/// </summary>
	internal static unsafe Native.types.ExternalString* InitializeStringBuffer(Native.types.ExternalString* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	internal static unsafe void DisposeStringBuffer(Native.types.ExternalString* self)
	{
		Module1.DestroyExternalString(self);
	}

	/// <summary>
	/// Chooses inline or heap storage exactly as GetStringData does.
	/// </summary>
	internal static unsafe ushort* GetStringDataView(std.WideString* self)
	{
		byte* ptr;
		if (8u <= (uint)(*(int*)((byte*)self + 24)))
		{
			ptr = *(byte**)((byte*)self + 4);
		}
		else
		{
			ptr = (byte*)self + 4;
		}
		return (ushort*)ptr;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckedWideNotEquals(std.StdStringView* self, std.StdStringView* _Right)
	{
		uint num = *(uint*)self;
		if (num != 4294967292u && (num == 0u || num != *(uint*)_Right))
		{
			Module1._invalid_parameter_noinfo();
		}
		return *(int*)((byte*)self + 4) != *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Removes up to _Count units starting at _Off, moves the tail left and writes a new
	/// terminator.
	/// </summary>
	internal static unsafe std.WideString* EraseWideRange(std.WideString* self, uint _Off, uint _Count)
	{
		if ((uint)(*(int*)((byte*)self + 20)) < _Off)
		{
			Module1.InitializeLocale();
		}
		byte* ptr;
		// The tail length clamps _Count. With length 10, _Off 3 and _Count 20, num is 7 and _Count
		// becomes 7, so everything from index 3 on is dropped.
		uint num = (uint)(*(int*)((byte*)self + 20)) - _Off;
		if (num < _Count)
		{
			_Count = num;
		}
		if (0u < _Count)
		{
			uint num2 = (uint)(*(int*)((byte*)self + 24));
			byte* ptr2;
			byte* source;
			ptr = (byte*)self + 4;
			if (8u <= num2)
			{
				ptr2 = *(byte**)ptr;
				source = *(byte**)ptr;
			}
			else
			{
				ptr2 = ptr;
				source = ptr;
			}
			// Moves num minus _Count units, two bytes each, from just past the erased span down to
			// _Off. With length 10, _Off 2 and _Count 3, it moves 5 units (10 bytes) from index 5
			// to index 2, and memmove handles the overlap.
			Module1.memmove((void*)(ptr2 + _Off * 2u), (void*)(source + (_Off + _Count) * 2u), num - _Count << 1);
			// The new length is stored first, then the terminator lands at that index, which is 7
			// in the example above.
			uint num3 = (uint)(*(int*)((byte*)self + 20)) - _Count;
			*(int*)((byte*)self + 20) = (int)num3;
			byte* ptr3;
			// The storage pointer is chosen again from the capacity before the terminator is
			// written.
			if (8u <= (uint)(*(int*)((byte*)self + 24)))
			{
				ptr3 = *(byte**)ptr;
			}
			else
			{
				ptr3 = ptr;
			}
			*(short*)(ptr3 + num3 * 2u) = 0;
		}
		return self;
	}

	/// <summary>
	/// Fixed limit. self is not read.
	/// </summary>
	internal static unsafe uint GetMaxStringSize(std.WideString* self)
	{
		return 2147483646u;
	}

	/// <summary>
	/// Fixed limit. The allocator is not read.
	/// </summary>
	internal static unsafe uint GetMaxBufferSize(Native.Allocator* self)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Each cast here reinterprets the pointer as the matching view type, with no copy or
	/// conversion.
	/// </summary>
	internal static unsafe StringCasts.View01* CastToQwView(StringCasts.Source01* str)
	{
		return (StringCasts.View01*)str;
	}

	internal static unsafe StringCasts.View02* CastToView02(StringCasts.Source02* str)
	{
		return (StringCasts.View02*)str;
	}

	internal static unsafe StringCasts.View03* CastToView03(StringCasts.Source03* str)
	{
		return (StringCasts.View03*)str;
	}

	internal static unsafe StringCasts.View04* CastToView04(StringCasts.Source04* str)
	{
		return (StringCasts.View04*)str;
	}

	internal static unsafe StringCasts.View05* CastToView05(StringCasts.Source05* str)
	{
		return (StringCasts.View05*)str;
	}

	internal static unsafe StringCasts.View06* CastToView06(StringCasts.Source06* str)
	{
		return (StringCasts.View06*)str;
	}

	internal static unsafe StringCasts.View07* CastToView07(StringCasts.Source07* str)
	{
		return (StringCasts.View07*)str;
	}

	internal static unsafe StringCasts.View08* CastToView08(StringCasts.Source08* str)
	{
		return (StringCasts.View08*)str;
	}

	internal static unsafe StringCasts.View09* CastToView09(StringCasts.Source09* str)
	{
		return (StringCasts.View09*)str;
	}

	internal static unsafe StringCasts.View10* CastToView10(StringCasts.Source10* str)
	{
		return (StringCasts.View10*)str;
	}

	internal static unsafe StringCasts.View11* CastToView11(StringCasts.Source11* str)
	{
		return (StringCasts.View11*)str;
	}

	internal static unsafe StringCasts.View12* CastToView12(StringCasts.Source12* str)
	{
		return (StringCasts.View12*)str;
	}

	internal static unsafe StringCasts.View13* CastToView13(StringCasts.Source13* str)
	{
		return (StringCasts.View13*)str;
	}

	internal static unsafe StringCasts.View14* CastToView14(StringCasts.Source14* str)
	{
		return (StringCasts.View14*)str;
	}

	internal static unsafe StringCasts.View15* CastToView15(StringCasts.Source15* str)
	{
		return (StringCasts.View15*)str;
	}

	internal static unsafe StringCasts.View16* CastToView16(StringCasts.Source16* str)
	{
		return (StringCasts.View16*)str;
	}

	internal static unsafe StringCasts.View17* CastToView17(StringCasts.Source17* str)
	{
		return (StringCasts.View17*)str;
	}

	internal static unsafe StringCasts.View18* CastToView18(StringCasts.Source18* str)
	{
		return (StringCasts.View18*)str;
	}

	internal static unsafe StringCasts.View19* CastToView19(StringCasts.Source19* str)
	{
		return (StringCasts.View19*)str;
	}

	internal static unsafe StringCasts.View20* CastToView20(StringCasts.Source20* str)
	{
		return (StringCasts.View20*)str;
	}

	/// <summary>
	/// Sets the type tag to 0. value is not read, and the payload bytes at offset 8 stay as they
	/// were.
	/// </summary>
	internal static unsafe void ResetVariantEmpty(Native.types.variant_t* self, Native.types.empty_t* value)
	{
		*(int*)self = 0;
	}

	/// <summary>
	/// The argument order is swapped for VisitVariant, which takes the visitor first.
	/// </summary>
	internal static unsafe void AcceptVariantVisitor(Native.types.variant_t* self, Native.types.variant_t.init_variant_visitor* visitor)
	{
		Module1.VisitVariant(visitor, self);
	}
}
