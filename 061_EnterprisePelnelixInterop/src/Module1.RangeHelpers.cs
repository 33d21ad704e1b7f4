/*
 * Pointer-level helpers over a native layout with 4-byte pointers: checked iterators for
 * vector-like containers, copy, move and fill loops over 32-byte Element records, 4-byte pointer
 * slots and single bytes, and a one-shot flag on 12-byte adapter records. Element ranges are
 * copied one record at a time through ConstructElementCopy, while pointer and byte ranges move in
 * one memmove_s call guarded by a non-zero count. An iterator holds its container word at offset 0
 * and its position at offset 4; construction checks the position against the bounds stored at
 * offsets 12 and 16 of the container, and comparison calls _invalid_parameter_noinfo unless both
 * sides share one non-zero container. Many tag, allocator and destroy helpers return an argument
 * unchanged or do nothing, so callers can pass them through without effect.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using std;
using Native;
using Native.types;
using Native.vector_detail;

internal partial class Module1
{
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "")]
	public unsafe static extern void delete(void* p0);

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSameVectorIterator(IteratorBase* _Left, IteratorBase* _Right)
	{
		uint container = (uint)(*(int*)_Left);
		int hasContainer;
		if (container == 0)
		{
			hasContainer = 0;
		}
		else
		{
			hasContainer = 1;
		}
		// Both iterators must hold the same non-zero container word at offset 0; otherwise
		// _invalid_parameter_noinfo is called before the position words at offset 4 are read.
		if ((byte)hasContainer == 0 || (int)container != *(int*)_Right)
		{
			Module1._invalid_parameter_noinfo();
		}
		return *(int*)((byte*)_Left + 4) != *(int*)((byte*)_Right + 4);
	}

	internal unsafe static uint MaxSize(NativeCopyOnly* allocator)
	{
		// Returns a fixed count; the allocator argument is never read.
		return 357913941U;
	}

	/// <summary>
	/// Fills a checked iterator: the container word goes to offset 0 and the Element address to
	/// offset 4. The first word is zeroed before validation, so a failed check still leaves a
	/// defined container slot.
	/// </summary>
	internal unsafe static ElementIteratorBase* ConstructElementIterator(ElementIteratorBase* iterator, Element* _Ptr, _Container_base_aux* _Pvector)
	{
		*(int*)iterator = 0;
		// The position must lie within the container's bounds at offsets 12 and 16, with both ends
		// included, so an end position is accepted. For example, with bounds 0x1000 and 0x1060, a
		// pointer of 0x1060 passes and 0x1080 fails.
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 16)))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)iterator = *(int*)_Pvector;
		*(int*)((byte*)iterator + 4) = (int)_Ptr;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSameElementIterator(ElementIteratorBase* _Left, ElementIteratorBase* _Right)
	{
		uint container = (uint)(*(int*)_Left);
		int hasContainer;
		if (container == 0)
		{
			hasContainer = 0;
		}
		else
		{
			hasContainer = 1;
		}
		if ((byte)hasContainer == 0 || (int)container != *(int*)_Right)
		{
			Module1._invalid_parameter_noinfo();
		}
		// Equal only when both positions match, e.g. two iterators over one container that both
		// point at Element 0x1020.
		return *(int*)((byte*)_Left + 4) == *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Same checks and layout as ConstructElementIterator, but the position is a pointer-slot
	/// address.
	/// </summary>
	internal unsafe static IteratorBase* ConstructPointerIterator(IteratorBase* iterator, sbyte** _Ptr, _Container_base_aux* _Pvector)
	{
		*(int*)iterator = 0;
		if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (uint)_Ptr || (uint)_Ptr > (uint)(*(int*)((byte*)_Pvector + 16)))
		{
			Module1._invalid_parameter_noinfo();
		}
		*(int*)iterator = *(int*)_Pvector;
		*(int*)((byte*)iterator + 4) = (int)_Ptr;
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSamePointerIterator(IteratorBase* _Left, IteratorBase* _Right)
	{
		uint container = (uint)(*(int*)_Left);
		int hasContainer;
		if (container == 0)
		{
			hasContainer = 0;
		}
		else
		{
			hasContainer = 1;
		}
		// Same container rule as the element iterators: a null or differing container word
		// triggers _invalid_parameter_noinfo.
		if ((byte)hasContainer == 0 || (int)container != *(int*)_Right)
		{
			Module1._invalid_parameter_noinfo();
		}
		return *(int*)((byte*)_Left + 4) == *(int*)((byte*)_Right + 4);
	}

	/// <summary>
	/// Zeroes only the first 4-byte word and returns the same pointer, so a call can sit inside an
	/// expression; the three Reset helpers below do the same for their types.
	/// </summary>
	internal unsafe static IteratorValue* ResetIteratorValue(IteratorValue* value)
	{
		*(int*)value = 0;
		return value;
	}

	internal unsafe static IteratorSlot* ResetIteratorSlot(IteratorSlot* slot)
	{
		*(int*)slot = 0;
		return slot;
	}

	internal unsafe static IteratorHandle* ResetIteratorHandle(IteratorHandle* handle)
	{
		*(int*)handle = 0;
		return handle;
	}

	internal unsafe static IteratorCursor* ResetIteratorCursor(IteratorCursor* cursor)
	{
		*(int*)cursor = 0;
		return cursor;
	}

	internal unsafe static void ThrowIfConditionFails(ValueType condition, sbyte* message)
	{
		if (condition == null)
		{
			// message is read as a null-terminated 8-bit string by the string(sbyte*) constructor.
			throw new ArgumentException(new string(message));
		}
	}

	/// <summary>
	/// Does nothing; begin and end are not read.
	/// </summary>
	internal unsafe static void DestroyFilterCheckOptionRange(kas_engine.EKAKASFilterCheckOption* begin, kas_engine.EKAKASFilterCheckOption* end)
	{
	}

	internal unsafe static void DestroyElementRange(Element* begin, Element* end)
	{
		// Element records need real teardown, so this range form forwards to DestroyElements.
		Module1.DestroyElements(begin, end);
	}

	internal unsafe static void DestroyUintRange(uint* begin, uint* end)
	{
	}

	/// <summary>
	/// Returns the target allocator unchanged; source is not read.
	/// </summary>
	internal unsafe static ContAllocator* ConstructFromAllocator(ContAllocator* allocator, NativeCopyMarker* source)
	{
		return allocator;
	}

	/// <summary>
	/// Copy-constructs each 32-byte Element of [_First, _Last) into raw memory at _Dest and returns
	/// the end of the written range.
	/// </summary>
	internal unsafe static Element* UninitializedCopyElements(Element* _First, Element* _Last, Element* _Dest)
	{
		// The byte distance is shifted right by 5 and scaled by 32 to get whole records. For
		// example, 96 bytes gives 3 records, so end is _Dest + 96.
		Element* end = (Element*)((byte*)_Dest + ((int)_Last - (int)_First >> 5) * 32);
		Element* current = _First;
		if (_First != _Last)
		{
			// A single fixed offset keeps source and destination in step: current + offset is
			// always the slot matching current.
			int offset = (int)_Dest - (int)_First;
			do
			{
				Module1.ConstructElementCopy((Element*)((byte*)current + offset), current);
				current = (Element*)((byte*)current + 32);
			}
			while (current != _Last);
		}
		// end is computed before the loop, so an empty range returns _Dest without touching
		// memory.
		return end;
	}

	internal unsafe static void DestroyElementsRange(Element* _First, Element* _Last, ElementAllocator* _Al)
	{
		_Nonscalar_ptr_iterator_tag pointerCategory = default(_Nonscalar_ptr_iterator_tag);
		// A default non-scalar tag is supplied to reach the four-argument overload that does the
		// destroying.
		Module1.DestroyElementsRange(_First, _Last, _Al, pointerCategory);
	}

	/// <summary>
	/// Each slot in [_First, _Last) is copy-constructed from the same *_Val; an empty range makes
	/// no calls.
	/// </summary>
	internal unsafe static void FillElements(Element* _First, Element* _Last, Element* _Val)
	{
		Element* current = _First;
		if (_First != _Last)
		{
			do
			{
				Module1.ConstructElementCopy(current, _Val);
				current = (Element*)((byte*)current + 32);
			}
			while (current != _Last);
		}
	}

	/// <summary>
	/// Copies [_First, _Last) so that it ends at _Dest, working from the last record down, and
	/// returns the new start.
	/// </summary>
	internal unsafe static Element* MoveBackwardElements(Element* _First, Element* _Last, Element* _Dest)
	{
		// For example, 2 records (64 bytes) with _Dest at 0x2040 give a start of 0x2000.
		Element* begin = (Element*)((byte*)_Dest - ((int)_Last - (int)_First >> 5) * 32);
		Element* current = _Last;
		if (_First != _Last)
		{
			// offset is measured from _Last, so the record just below current lands just below the
			// matching destination slot.
			int offset = (int)_Dest - (int)_Last;
			do
			{
				// Stepping back before copying means the record at _Last itself is never read, and
				// going high to low keeps overlapping data safe when the destination lies above
				// the source.
				current = (Element*)((byte*)current - 32);
				Module1.ConstructElementCopy((Element*)((byte*)current + offset), current);
			}
			while (current != _First);
		}
		return begin;
	}

	internal unsafe static ContAllocator* ConstructFromElementAllocator(ContAllocator* allocator, ElementAllocator* source)
	{
		return allocator;
	}

	internal unsafe static sbyte** CopyPointerRange(sbyte** _First, sbyte** _Last, sbyte** _Dest)
	{
		// The distance in bytes is divided by 4 to count pointer slots. For example, 12 bytes
		// gives 3 slots and 12 bytes to move.
		int count = (int)_Last - (int)_First >> 2;
		int byteCount = count * 4;
		byte* end = (byte*)_Dest + byteCount;
		if (count > 0)
		{
			// memmove_s handles overlap; the count check skips the call for an empty range.
			Module1.memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}
		return (sbyte**)end;
	}

	internal unsafe static void DestroyPointerRange(sbyte** _First, sbyte** _Last, PointerAllocator* _Al)
	{
	}

	/// <summary>
	/// Same as CopyPointerRange; storage is not read and _Ptr is the destination.
	/// </summary>
	internal unsafe static sbyte** CopyPointerRangeWithAllocator(PointerVectorStorage* storage, sbyte** _First, sbyte** _Last, sbyte** _Ptr)
	{
		uint count = (uint)((int)_Last - (int)_First >> 2);
		int byteCount = (int)count * 4;
		byte* end = (byte*)_Ptr + byteCount;
		if (count > 0U)
		{
			Module1.memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
		}
		return (sbyte**)end;
	}

	/// <summary>
	/// Writes the 4-byte pointer value held at _Val into every slot; the pointed-to data is not
	/// copied.
	/// </summary>
	internal unsafe static void FillPointerRange(sbyte** _First, sbyte** _Last, sbyte** _Val)
	{
		sbyte** current = _First;
		if (_First != _Last)
		{
			do
			{
				*(int*)current = *(int*)_Val;
				current = (sbyte**)((byte*)current + 4);
			}
			while (current != _Last);
		}
	}

	internal unsafe static sbyte** CopyPointerRangeBackward(sbyte** _First, sbyte** _Last, sbyte** _Dest)
	{
		int count = (int)_Last - (int)_First >> 2;
		int byteCount = count * 4;
		// The destination block ends at _Dest, so one memmove_s into [begin, _Dest) matches a
		// slot-by-slot backward copy.
		sbyte** begin = (sbyte**)((byte*)_Dest - byteCount);
		if (count > 0)
		{
			Module1.memmove_s(begin, (uint)byteCount, _First, (uint)byteCount);
		}
		return begin;
	}

	internal unsafe static ContAllocator* ConstructFromPointerAllocator(ContAllocator* allocator, PointerAllocator* source)
	{
		return allocator;
	}

	/// <summary>
	/// Marks every 12-byte adapter in [_First, _Last) as active by setting its flag byte at offset
	/// 8.
	/// </summary>
	internal unsafe static void ActivateAdapterRange(FilterCheckOptionNativeAdapter* _First, FilterCheckOptionNativeAdapter* _Last, NativeCopyOnly* _Al)
	{
		FilterCheckOptionNativeAdapter* current = _First;
		if (_First != _Last)
		{
			do
			{
				FilterCheckOptionNativeAdapter* flag = (FilterCheckOptionNativeAdapter*)((byte*)current + 8);
				// A non-zero flag means the adapter was already activated, so a second activation
				// throws. Adapters before the failing one keep their flag set; later ones are
				// untouched.
				if ((int)(*(sbyte*)flag) != 0)
				{
					throw new ObjectDisposedException("Object is disposed");
				}
				*(sbyte*)flag = 1;
				// Adapters are 12 bytes apart, so _Last must be a whole number of strides from
				// _First or the loop never meets it.
				current = (FilterCheckOptionNativeAdapter*)((byte*)current + 12);
			}
			while (current != _Last);
		}
	}

	internal unsafe static ContAllocator* ConstructFromAdapterAllocator(ContAllocator* allocator, NativeCopyOnly* source)
	{
		return allocator;
	}

	/// <summary>
	/// Count-driven fill: writes *_Val into _Count consecutive slots. The leading check stops a
	/// count of 0 from entering the do-while and wrapping the unsigned counter. _Al is not read.
	/// </summary>
	internal unsafe static void FillPointerCount(sbyte** _First, uint _Count, sbyte** _Val, PointerAllocator* _Al)
	{
		uint remaining = _Count;
		sbyte** current;
		current = _First;
		if (0U < _Count)
		{
			do
			{
				*(int*)current = *(int*)_Val;
				remaining -= 1U;
				current = (sbyte**)((byte*)current + 4);
			}
			while (remaining > 0U);
		}
	}

	internal unsafe static ElementPointerHolder* SetOptionPointer(ElementPointerHolder* holder, kas_engine.EKAKASFilterCheckOption* element)
	{
		*(int*)holder = (int)element;
		return holder;
	}

	internal unsafe static void DestroyFilterOptionSpan(kas_engine.EKAKASFilterCheckOption* begin, kas_engine.EKAKASFilterCheckOption* end)
	{
	}

	internal unsafe static void DestroyUintSpan(uint* begin, uint* end)
	{
	}

	internal unsafe static Element* DereferenceElementIterator(Element** _It)
	{
		// Reads the Element address held in the iterator slot; no bounds check is made here.
		return (Element*)(*(int*)_It);
	}

	internal unsafe static random_access_iterator_tag* MakeRandomAccessTag(random_access_iterator_tag* tag, Element** first, Element** last)
	{
		// Returns the caller's tag storage unchanged; first and last are not read.
		return tag;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag MakeNonscalarPtrTag(Element** first, Element** last)
	{
		// Returns an empty tag value; the iterators are not read.
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Same copy loop and return value as UninitializedCopyElements; the three tag parameters are
	/// not read.
	/// </summary>
	internal unsafe static Element* UninitializedCopyElementsRandom(Element* _First, Element* _Last, Element* _Dest, random_access_iterator_tag iteratorCategory, _Nonscalar_ptr_iterator_tag pointerCategory, _Range_checked_iterator_tag rangeCheck)
	{
		Element* end = (Element*)((byte*)_Dest + ((int)_Last - (int)_First >> 5) * 32);
		Element* current = _First;
		if (_First != _Last)
		{
			int offset = (int)_Dest - (int)_First;
			do
			{
				Module1.ConstructElementCopy((Element*)((byte*)current + offset), current);
				current = (Element*)((byte*)current + 32);
			}
			while (current != _Last);
		}
		return end;
	}

	internal unsafe static void FillElementRange(Element* _First, Element* _Last, Element* _Val)
	{
		// Advances _First itself rather than a copy, since the caller's value is passed by value
		// and not needed afterwards.
		if (_First != _Last)
		{
			do
			{
				Module1.ConstructElementCopy(_First, _Val);
				_First = (Element*)((byte*)_First + 32);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static _Undefined_move_tag MakeUndefinedMoveTag(Element** iterator)
	{
		return default(_Undefined_move_tag);
	}

	/// <summary>
	/// Same backward copy as MoveBackwardElements, returning _Dest minus the copied bytes; the tag
	/// parameters are not read.
	/// </summary>
	internal unsafe static Element* MoveBackwardElementsTagged(Element* _First, Element* _Last, Element* _Dest, random_access_iterator_tag _First_dest_cat, _Undefined_move_tag moveCategory, _Range_checked_iterator_tag rangeCheck)
	{
		Element* begin = (Element*)((byte*)_Dest - ((int)_Last - (int)_First >> 5) * 32);
		Element* current = _Last;
		if (_First != _Last)
		{
			int offset = (int)_Dest - (int)_Last;
			do
			{
				current = (Element*)((byte*)current - 32);
				Module1.ConstructElementCopy((Element*)((byte*)current + offset), current);
			}
			while (current != _First);
		}
		return begin;
	}

	internal unsafe static sbyte** DereferencePointerIterator(sbyte*** _It)
	{
		// Reads the pointer-slot address stored in the iterator, unchecked.
		return (sbyte**)(*(int*)_It);
	}

	internal unsafe static random_access_iterator_tag* MakeRandomAccessTagPtr(random_access_iterator_tag* tag, sbyte*** first, sbyte*** last)
	{
		return tag;
	}

	internal unsafe static _Scalar_ptr_iterator_tag MakeScalarPtrTag(sbyte*** first, sbyte*** last)
	{
		return default(_Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Same forward memmove_s copy as CopyPointerRange; tags are not read.
	/// </summary>
	internal unsafe static sbyte** CopyPointerRangeTagged(sbyte** _First, sbyte** _Last, sbyte** _Dest, random_access_iterator_tag iteratorCategory, _Scalar_ptr_iterator_tag pointerCategory, _Range_checked_iterator_tag rangeCheck)
	{
		int count = (int)_Last - (int)_First >> 2;
		int byteCount = count * 4;
		byte* end = (byte*)_Dest + byteCount;
		if (count > 0)
		{
			Module1.memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}
		return (sbyte**)end;
	}

	/// <summary>
	/// Pointer slots need no teardown, so this overload does nothing.
	/// </summary>
	internal unsafe static void DestroyPointerRange(sbyte** _First, sbyte** _Last, PointerAllocator* _Al, _Scalar_ptr_iterator_tag pointerCategory)
	{
	}

	internal unsafe static sbyte** CopyPointerRangeAllocTagged(sbyte** _First, sbyte** _Last, sbyte** _Dest, PointerAllocator* _Al)
	{
		uint count = (uint)((int)_Last - (int)_First >> 2);
		int byteCount = (int)count * 4;
		byte* end = (byte*)_Dest + byteCount;
		if (count > 0U)
		{
			Module1.memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}
		return (sbyte**)end;
	}

	/// <summary>
	/// Same fill as FillPointerRange, advancing the parameter directly.
	/// </summary>
	internal unsafe static void FillPointerRangeBy(sbyte** _First, sbyte** _Last, sbyte** _Val)
	{
		if (_First != _Last)
		{
			do
			{
				*(int*)_First = *(int*)_Val;
				_First = (sbyte**)((byte*)_First + 4);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static _Undefined_move_tag MakeUndefinedMoveTagPtr(sbyte*** iterator)
	{
		return default(_Undefined_move_tag);
	}

	/// <summary>
	/// Same single-block backward move as CopyPointerRangeBackward: e.g. 2 slots with _Dest at
	/// 0x3008 write to [0x3000, 0x3008) and return 0x3000.
	/// </summary>
	internal unsafe static sbyte** MovePointerRangeBackward(sbyte** _First, sbyte** _Last, sbyte** _Dest, random_access_iterator_tag _First_dest_cat, _Undefined_move_tag moveCategory, _Range_checked_iterator_tag rangeCheck)
	{
		int count = ((int)_Last - (int)_First) >> 2;
		int byteCount = count * 4;
		sbyte** begin = (sbyte**)((byte*)_Dest - byteCount);
		if (count > 0)
		{
			Module1.memmove_s(begin, (uint)byteCount, _First, (uint)byteCount);
		}
		return begin;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag MakeNonscalarAdapterTag(FilterCheckOptionNativeAdapter** first, FilterCheckOptionNativeAdapter** last)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Same activation loop as ActivateAdapterRange, including the throw on an already-set flag at
	/// offset 8.
	/// </summary>
	internal unsafe static void ActivateAdapterRangeTagged(FilterCheckOptionNativeAdapter* _First, FilterCheckOptionNativeAdapter* _Last, NativeCopyOnly* _Al, _Nonscalar_ptr_iterator_tag pointerCategory)
	{
		if (_First != _Last)
		{
			do
			{
				FilterCheckOptionNativeAdapter* flag = (FilterCheckOptionNativeAdapter*)((byte*)_First + 8);
				if ((int)(*(sbyte*)flag) != 0)
				{
					throw new ObjectDisposedException("Object is disposed");
				}
				*(sbyte*)flag = 1;
				_First = (FilterCheckOptionNativeAdapter*)((byte*)_First + 12);
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// Same count-driven slot fill as FillPointerCount; allocator and tags are not read.
	/// </summary>
	internal unsafe static void FillPointerCountTagged(sbyte** _First, uint _Count, sbyte** _Val, PointerAllocator* allocator, _Scalar_ptr_iterator_tag pointerCategory, _Range_checked_iterator_tag rangeCheck)
	{
		uint remaining = _Count;
		sbyte** current;
		current = _First;
		if (0U < _Count)
		{
			do
			{
				*(int*)current = *(int*)_Val;
				remaining -= 1U;
				current = (sbyte**)((byte*)current + 4);
			}
			while (remaining > 0U);
		}
	}

	/// <summary>
	/// True when the byte gap between the words at offsets 4 and 8 holds at least n 8-byte options.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasEnoughCapacity(FilterOptionSet* options, uint n)
	{
		int enough;
		// For example, a gap of 24 bytes holds n = 3 exactly, so the result is true; n = 4 needs
		// 32 bytes and gives false.
		if ((uint)(*(int*)((byte*)options + 8) - *(int*)((byte*)options + 4)) < (n << 3))
		{
			enough = 0;
		}
		else
		{
			enough = 1;
		}
		return (byte)enough != 0;
	}

	internal unsafe static void ConstructElementAt(ElementAllocator* allocator, Element* _Ptr, Element* _Val)
	{
		// The allocator is not used; construction forwards to ConstructElementValue at _Ptr.
		Module1.ConstructElementValue(_Ptr, _Val);
	}

	internal unsafe static void DestroyElementAt(ElementAllocator* allocator, Element* _Ptr)
	{
		Module1.DestructElement(_Ptr);
	}

	/// <summary>
	/// Activates a single adapter; it throws ObjectDisposedException if the offset-8 flag is
	/// already non-zero.
	/// </summary>
	internal unsafe static void ActivateAdapter(NativeCopyOnly* allocator, FilterCheckOptionNativeAdapter* _Ptr)
	{
		FilterCheckOptionNativeAdapter* flag = (FilterCheckOptionNativeAdapter*)((byte*)_Ptr + 8);
		if ((int)(*(sbyte*)flag) != 0)
		{
			throw new ObjectDisposedException("Object is disposed");
		}
		*(sbyte*)flag = 1;
	}

	internal unsafe static FilterOptionRange* CastToVectorView(FilterOptionSet* options)
	{
		// Reinterprets the same address as the range view type; nothing is copied.
		return (FilterOptionRange*)(options);
	}

	internal unsafe static Element* UncheckedDereferenceElementIterator(Element** _It, _Unchanged_checked_iterator_base_type_tag baseTypeCategory)
	{
		return (Element*)(*(int*)_It);
	}

	/// <summary>
	/// Copies forward record by record and returns _Dest advanced past the last written record, or
	/// unchanged for an empty range.
	/// </summary>
	internal unsafe static Element* UninitializedCopyElementsForward(Element* _First, Element* _Last, Element* _Dest, forward_iterator_tag iteratorCategory, _Nonscalar_ptr_iterator_tag pointerCategory, _Range_checked_iterator_tag rangeCheck)
	{
		if (_First != _Last)
		{
			do
			{
				Module1.ConstructElementCopy(_Dest, _First);
				_Dest = (Element*)((byte*)_Dest + 32);
				_First = (Element*)((byte*)_First + 32);
			}
			while (_First != _Last);
		}
		return _Dest;
	}

	/// <summary>
	/// Same backward copy as MoveBackwardElements; tag parameters are not read.
	/// </summary>
	internal unsafe static Element* MoveBackwardElementsRandom(Element* _First, Element* _Last, Element* _Dest, random_access_iterator_tag iteratorCategory, _Nonscalar_ptr_iterator_tag pointerCategory, _Range_checked_iterator_tag rangeCheck)
	{
		Element* begin = (Element*)((byte*)_Dest - ((int)_Last - (int)_First >> 5) * 32);
		Element* current = _Last;
		if (_First != _Last)
		{
			int offset = (int)_Dest - (int)_Last;
			do
			{
				current = (Element*)((byte*)current - 32);
				Module1.ConstructElementCopy((Element*)((byte*)current + offset), current);
			}
			while (current != _First);
		}
		return begin;
	}

	internal unsafe static sbyte** UncheckedDereferencePointerIterator(sbyte*** _It, _Unchanged_checked_iterator_base_type_tag baseTypeCategory)
	{
		return (sbyte**)(*(int*)_It);
	}

	/// <summary>
	/// Same forward memmove_s copy returning _Dest plus the copied bytes; allocator and tags are
	/// not read.
	/// </summary>
	internal unsafe static sbyte** CopyPointerRangeUndefined(sbyte** _First, sbyte** _Last, sbyte** _Dest, PointerAllocator* _Al, _Undefined_move_tag moveCategory, _Range_checked_iterator_tag rangeCheck)
	{
		uint count = (uint)((int)_Last - (int)_First >> 2);
		int byteCount = (int)count * 4;
		byte* end = (byte*)_Dest + byteCount;
		if (count > 0U)
		{
			Module1.memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}
		return (sbyte**)end;
	}

	/// <summary>
	/// Same single-block backward move as MovePointerRangeBackward, returning the start of the
	/// written block.
	/// </summary>
	internal unsafe static sbyte** MovePointerRangeRandom(sbyte** _First, sbyte** _Last, sbyte** _Dest, random_access_iterator_tag iteratorCategory, _Scalar_ptr_iterator_tag pointerCategory, _Range_checked_iterator_tag rangeCheck)
	{
		int count = ((int)_Last - (int)_First) >> 2;
		int byteCount = count * 4;
		sbyte** begin = (sbyte**)((byte*)_Dest - byteCount);
		if (count > 0)
		{
			Module1.memmove_s(begin, (uint)byteCount, _First, (uint)byteCount);
		}
		return begin;
	}

	internal unsafe static void FillPointerCountPlain(sbyte** _First, uint _Count, sbyte** _Val)
	{
		uint remaining = _Count;
		sbyte** current;
		current = _First;
		if (0U < _Count)
		{
			do
			{
				*(int*)current = *(int*)_Val;
				remaining -= 1U;
				current = (sbyte**)((byte*)current + 4);
			}
			while (remaining > 0U);
		}
	}

	/// <summary>
	/// Runs the record's destructor logic through DestructElement without freeing its memory.
	/// </summary>
	internal unsafe static void DestroyElement(Element* _Ptr)
	{
		Module1.DestructElement(_Ptr);
	}

	internal unsafe static void ActivateAdapterSingle(FilterCheckOptionNativeAdapter* _Ptr)
	{
		FilterCheckOptionNativeAdapter* flag = (FilterCheckOptionNativeAdapter*)((byte*)_Ptr + 8);
		if ((int)(*(sbyte*)flag) != 0)
		{
			throw new ObjectDisposedException("Object is disposed");
		}
		*(sbyte*)flag = 1;
	}

	/// <summary>
	/// Activates the adapter's flag, then frees it only when bit 0 of flags is set. The pointer is
	/// returned either way, so after freeing it must not be dereferenced.
	/// </summary>
	internal unsafe static void* DeleteAdapter(FilterCheckOptionNativeAdapter* adapter, uint flags)
	{
		FilterCheckOptionNativeAdapter* flag = (FilterCheckOptionNativeAdapter*)((byte*)adapter + 8);
		if ((int)(*(sbyte*)flag) != 0)
		{
			throw new ObjectDisposedException("Object is disposed");
		}
		*(sbyte*)flag = 1;
		// Only the low bit is tested; other bits of flags have no effect here.
		if ((flags & 1U) != 0U)
		{
			Module1.delete(adapter);
		}
		return adapter;
	}

	/// <summary>
	/// Allocates n 8-byte options and records begin at offset 0, begin + n*8 at offset 4 and the
	/// allocator at offset 8. For example, n = 4 puts the end 32 bytes past begin.
	/// </summary>
	internal unsafe static VectorStorage* InitVectorStorage(VectorStorage* storage, Allocator2* allocator, uint n)
	{
		kas_engine.EKAKASFilterCheckOption* options = Module1.AllocateFilterOptions(allocator, n);
		*(int*)storage = (int)options;
		*(int*)((byte*)storage + 4) = (int)((byte*)options + (int)n * 8);
		*(int*)((byte*)storage + 8) = (int)allocator;
		return storage;
	}

	/// <summary>
	/// Records begin and end in the first two words and returns the span.
	/// </summary>
	internal unsafe static Span* InitSpan(Span* span, kas_engine.EKAKASFilterCheckOption* begin, kas_engine.EKAKASFilterCheckOption* end)
	{
		*(int*)span = (int)begin;
		*(int*)((byte*)span + 4) = (int)end;
		return span;
	}

	internal unsafe static void DestroySpan(Span* span)
	{
	}

	/// <summary>
	/// Clears only the begin word; the end word at offset 4 is left as it was.
	/// </summary>
	internal unsafe static void ResetSpan(Span* span)
	{
		*(int*)span = 0;
	}

	internal unsafe static kas_engine.EKAKASFilterCheckOption* CopyFilterOptions(kas_engine.EKAKASFilterCheckOption* begin, kas_engine.EKAKASFilterCheckOption* end, kas_engine.EKAKASFilterCheckOption* @out)
	{
		// Delegates with a trailing 0 argument to CopyFilterOptionsChecked.
		return Module1.CopyFilterOptionsChecked(begin, end, @out, 0U);
	}

	internal unsafe static void SwapFilterOptionPointers(kas_engine.EKAKASFilterCheckOption** _Left, kas_engine.EKAKASFilterCheckOption** _Right)
	{
		// When both arguments name the same slot there is nothing to exchange, so the pointer
		// values are left alone.
		if (_Left != _Right)
		{
			kas_engine.EKAKASFilterCheckOption* saved = (kas_engine.EKAKASFilterCheckOption*)(*(int*)_Left);
			*(int*)_Left = *(int*)_Right;
			*(int*)_Right = (int)saved;
		}
	}

	/// <summary>
	/// Walks both ranges down in step, copying the record below _Last to the slot below _Dest, and
	/// returns the lowest destination slot written, or _Dest for an empty range.
	/// </summary>
	internal unsafe static Element* MoveElementsBackward(Element* _First, Element* _Last, Element* _Dest, forward_iterator_tag iteratorCategory, _Nonscalar_ptr_iterator_tag pointerCategory, _Range_checked_iterator_tag rangeCheck)
	{
		if (_First != _Last)
		{
			do
			{
				_Last = (Element*)((byte*)_Last - 32);
				_Dest = (Element*)((byte*)_Dest - 32);
				Module1.ConstructElementCopy(_Dest, _Last);
			}
			while (_Last != _First);
		}
		return _Dest;
	}

	/// <summary>
	/// Forward pointer copy in one memmove_s call; _Al is not read.
	/// </summary>
	internal unsafe static sbyte** CopyPointerRangeAlloc(sbyte** _First, sbyte** _Last, sbyte** _Dest, PointerAllocator* _Al)
	{
		uint count = (uint)((int)_Last - (int)_First >> 2);
		int byteCount = (int)count * 4;
		byte* end = (byte*)_Dest + byteCount;
		if (count > 0U)
		{
			Module1.memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}
		return (sbyte**)end;
	}

	internal unsafe static random_access_iterator_tag* MakeRandomAccessTagFromPtr(random_access_iterator_tag* tag, sbyte*** iterator)
	{
		return tag;
	}

	/// <summary>
	/// Count-driven slot fill; the tags are not read.
	/// </summary>
	internal unsafe static void FillPointerCountRandom(sbyte** _First, uint _Count, sbyte** _Val, random_access_iterator_tag iteratorCategory, _Range_checked_iterator_tag rangeCheck)
	{
		uint remaining = _Count;
		sbyte** current;
		current = _First;
		if (0U < _Count)
		{
			do
			{
				*(int*)current = *(int*)_Val;
				remaining -= 1U;
				current = (sbyte**)((byte*)current + 4);
			}
			while (remaining > 0U);
		}
	}

	internal unsafe static void DestroyFilterOptionsNoop(kas_engine.EKAKASFilterCheckOption* begin, kas_engine.EKAKASFilterCheckOption* end)
	{
	}

	/// <summary>
	/// Forward pointer copy returning _Dest plus 4 bytes per slot; the allocator and tags are not
	/// read.
	/// </summary>
	internal unsafe static sbyte** CopyPointerRangeScalar(sbyte** _First, sbyte** _Last, sbyte** _Dest, PointerAllocator* allocator, _Scalar_ptr_iterator_tag pointerCategory, _Range_checked_iterator_tag rangeCheck)
	{
		uint count = (uint)((int)_Last - (int)_First >> 2);
		int byteCount = (int)count * 4;
		byte* end = (byte*)_Dest + byteCount;
		if (count > 0U)
		{
			Module1.memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
		}
		return (sbyte**)end;
	}

	/// <summary>
	/// Decrements _Count itself; the leading check keeps a count of 0 from entering the loop.
	/// </summary>
	internal unsafe static void FillPointerCountRangeChecked(sbyte** _First, uint _Count, sbyte** _Val, _Range_checked_iterator_tag rangeCheck)
	{
		if (0U < _Count)
		{
			do
			{
				*(int*)_First = *(int*)_Val;
				_Count -= 1U;
				_First = (sbyte**)((byte*)_First + 4);
			}
			while (_Count > 0U);
		}
	}

	internal unsafe static void ReleaseFilterOptionRange(kas_engine.EKAKASFilterCheckOption* begin, kas_engine.EKAKASFilterCheckOption* end)
	{
	}

	/// <summary>
	/// Returns x unchanged; the second argument is not read.
	/// </summary>
	internal unsafe static kas_engine.EKAKASFilterCheckOption* ReturnFilterOption(kas_engine.EKAKASFilterCheckOption* x, void* unused)
	{
		return x;
	}

	internal unsafe static uint GetElementCapacity(Element* element)
	{
		// Returns the 4-byte word at offset 4 of the Element.
		return (uint)(*(int*)((byte*)element + 4));
	}

	/// <summary>
	/// Destructs the Element, then frees it only when bit 0 of flags is set, returning the pointer
	/// in both cases.
	/// </summary>
	internal unsafe static void* DeleteElement(Element* element, uint flags)
	{
		Module1.DestructElement(element);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(element);
		}
		return element;
	}

	internal unsafe static _Aux_cont* InitAuxContainer(_Aux_cont* auxContainer, _Container_base_aux* _Pcont)
	{
		*(int*)auxContainer = (int)_Pcont;
		return auxContainer;
	}

	/// <summary>
	/// Placement form of delete: no memory is released.
	/// </summary>
	internal unsafe static void delete(void* pointer, void* place)
	{
	}

	/// <summary>
	/// Placement allocation: returns _Where unchanged and ignores size.
	/// </summary>
	internal unsafe static void* PlacementNew(uint size, void* _Where)
	{
		return _Where;
	}

	internal unsafe static _Container_base_aux* ReturnContainerBase(_Container_base_aux* container)
	{
		return container;
	}

	internal unsafe static void ReleaseContainerBase(_Container_base_aux* container)
	{
	}

	/// <summary>
	/// Returns 0 when the word at offset 12 is 0; otherwise it returns the word at offset 20 minus
	/// the word at offset 12.
	/// </summary>
	internal unsafe static uint ComputeFreeCount(CharBuffer* buffer)
	{
		uint start = (uint)(*(int*)((byte*)buffer + 12));
		int free;
		if (start == 0U)
		{
			free = 0;
		}
		else
		{
			// For example, words of 0x5000 at offset 12 and 0x5010 at offset 20 give 16.
			free = *(int*)((byte*)buffer + 20) - (int)start;
		}
		return (uint)free;
	}

	internal unsafe static uint MaxAllocationCount(NativeCopyMarker* allocator)
	{
		// Reports the largest uint value; the allocator is not read.
		return uint.MaxValue;
	}

	internal unsafe static uint MaxContainerCount(CharBuffer* buffer)
	{
		return uint.MaxValue;
	}

	/// <summary>
	/// count is not needed; the block is released through delete.
	/// </summary>
	internal unsafe static void DeallocateBytes(NativeCopyMarker* allocator, byte* _Ptr, uint count)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// Writes the byte *_Val into _Count consecutive bytes; a count of 0 writes nothing.
	/// </summary>
	internal unsafe static void FillBytesRangeChecked(byte* _First, uint _Count, byte* _Val, _Range_checked_iterator_tag rangeCheck)
	{
		if (0U < _Count)
		{
			do
			{
				*_First = *_Val;
				_Count -= 1U;
				_First += (int)1;
			}
			while (_Count > 0U);
		}
	}

	internal unsafe static void FillBytesRandom(byte* _First, uint _Count, byte* _Val, random_access_iterator_tag iteratorCategory, _Range_checked_iterator_tag rangeCheck)
	{
		uint remaining = _Count;
		byte* current;
		current = _First;
		if (0U < _Count)
		{
			do
			{
				*current = *_Val;
				remaining -= 1U;
				current += (int)1;
			}
			while (remaining > 0U);
		}
	}

	internal unsafe static random_access_iterator_tag* MakeRandomAccessTagBytes(random_access_iterator_tag* tag, byte** iterator)
	{
		return tag;
	}

	/// <summary>
	/// Same byte fill as FillBytesRandom, with no tag parameters.
	/// </summary>
	internal unsafe static void FillBytes(byte* _First, uint _Count, byte* _Val)
	{
		uint remaining = _Count;
		byte* current;
		current = _First;
		if (0U < _Count)
		{
			do
			{
				*current = *_Val;
				remaining -= 1U;
				current += (int)1;
			}
			while (remaining > 0U);
		}
	}

	/// <summary>
	/// Same byte fill; the allocator and tags are not read.
	/// </summary>
	internal unsafe static void FillBytesScalarTagged(byte* _First, uint _Count, byte* _Val, NativeCopyMarker* allocator, _Scalar_ptr_iterator_tag pointerCategory, _Range_checked_iterator_tag rangeCheck)
	{
		uint remaining = _Count;
		byte* current;
		current = _First;
		if (0U < _Count)
		{
			do
			{
				*current = *_Val;
				remaining -= 1U;
				current += (int)1;
			}
			while (remaining > 0U);
		}
	}

	internal unsafe static void FillBytesAllocator(byte* _First, uint _Count, byte* _Val, NativeCopyMarker* _Al)
	{
		uint remaining = _Count;
		byte* current;
		current = _First;
		if (0U < _Count)
		{
			do
			{
				*current = *_Val;
				remaining -= 1U;
				current += (int)1;
			}
			while (remaining > 0U);
		}
	}

	/// <summary>
	/// Fills _Count bytes at _Ptr with *_Val and returns _Ptr + _Count, so a zero count returns
	/// _Ptr itself.
	/// </summary>
	internal unsafe static byte* FillBytesReturnEnd(CharBuffer* buffer, byte* _Ptr, uint _Count, byte* _Val)
	{
		uint remaining = _Count;
		byte* current;
		current = _Ptr;
		if (0U < _Count)
		{
			do
			{
				*current = *_Val;
				remaining -= 1U;
				current += (int)1;
			}
			while (remaining > 0U);
		}
		return _Ptr + (int)_Count;
	}

	/// <summary>
	/// Copies the byte range [_First, _Last) to _Dest with one memmove_s call, which handles
	/// overlap, and returns _Dest plus the byte count.
	/// </summary>
	internal unsafe static byte* CopyBytesScalarTagged(byte* _First, byte* _Last, byte* _Dest, NativeCopyMarker* allocator, _Scalar_ptr_iterator_tag pointerCategory, _Range_checked_iterator_tag rangeCheck)
	{
		uint count = (uint)((int)_Last - (int)_First);
		// count plus _Dest is the address just past the last written byte. For example, 10 bytes
		// to 0x4000 gives 0x400A.
		byte* end = (byte*)((ulong)(count + _Dest));
		if (count > 0U)
		{
			Module1.memmove_s(_Dest, count, _First, count);
		}
		return end;
	}

	/// <summary>
	/// Same byte copy as CopyBytesScalarTagged; _Al is not read.
	/// </summary>
	internal unsafe static byte* CopyBytesAllocator(byte* _First, byte* _Last, byte* _Dest, NativeCopyMarker* _Al)
	{
		uint count = (uint)((int)_Last - (int)_First);
		byte* end = (byte*)((ulong)(count + _Dest));
		if (count > 0U)
		{
			Module1.memmove_s(_Dest, count, _First, count);
		}
		return end;
	}

	/// <summary>
	/// Same byte copy; the allocator and tags are not read.
	/// </summary>
	internal unsafe static byte* CopyBytesUndefinedTagged(byte* _First, byte* _Last, byte* _Dest, NativeCopyMarker* _Al, _Undefined_move_tag moveCategory, _Range_checked_iterator_tag rangeCheck)
	{
		uint count = (uint)((int)_Last - (int)_First);
		byte* end = (byte*)((ulong)(count + _Dest));
		if (count > 0U)
		{
			Module1.memmove_s(_Dest, count, _First, count);
		}
		return end;
	}

	internal unsafe static byte* CopyBytesPlain(byte* _First, byte* _Last, byte* _Dest, NativeCopyMarker* _Al)
	{
		uint count = (uint)((int)_Last - (int)_First);
		byte* end = (byte*)((ulong)(count + _Dest));
		if (count > 0U)
		{
			Module1.memmove_s(_Dest, count, _First, count);
		}
		return end;
	}

	/// <summary>
	/// Same byte copy into _Ptr; buffer is not read.
	/// </summary>
	internal unsafe static byte* CopyBytesFromGu(CharBuffer* buffer, byte* _First, byte* _Last, byte* _Ptr)
	{
		uint count = (uint)((int)_Last - (int)_First);
		byte* end = (byte*)((ulong)(count + _Ptr));
		if (count > 0U)
		{
			Module1.memmove_s(_Ptr, count, _First, count);
		}
		return end;
	}
}
