/*
 * Gives raw pointer-level access to native structures from managed code and handles native module
 * start-up and shutdown bookkeeping. The variant getters and setters treat a variant as a 32-bit
 * type tag at offset 0 and a payload at byte 8. The 112-byte FileInfo element helpers size, index,
 * allocate, copy and destroy contiguous element ranges. The shutdown helpers share one
 * GCHandle-held message and a reference count (bib) with the unload-event handler. The locale
 * facet helpers keep a singly linked list headed by bio, and the first facet registered schedules
 * that list's teardown at module exit.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using pelnelix;
using pelnelix.types;
using g;
using updater;

internal partial class Module1
{
	/// <summary>
	/// Returns the address of the payload at byte 8 of the variant; every getter below uses the
	/// same offset and differs only in the pointer type it returns.
	/// </summary>
	internal static unsafe bool* ckw(pelnelix.types.variant_t* a)
	{
		return (bool*)((int)a + 8);
	}

	/// <summary>
	/// The double-pointer getters return the same byte-8 address, for payloads that hold a pointer
	/// rather than a value.
	/// </summary>
	internal static unsafe bool** ckx(pelnelix.types.variant_t* a)
	{
		return (bool**)((int)a + 8);
	}

	internal static unsafe sbyte* cky(pelnelix.types.variant_t* a)
	{
		return (sbyte*)((int)a + 8);
	}

	internal static unsafe sbyte** ckz(pelnelix.types.variant_t* a)
	{
		return (sbyte**)((int)a + 8);
	}

	internal static unsafe short* cla(pelnelix.types.variant_t* a)
	{
		return (short*)((int)a + 8);
	}

	internal static unsafe short** clb(pelnelix.types.variant_t* a)
	{
		return (short**)((int)a + 8);
	}

	internal static unsafe int* clc(pelnelix.types.variant_t* a)
	{
		return (int*)((int)a + 8);
	}

	internal static unsafe int** cld(pelnelix.types.variant_t* a)
	{
		return (int**)((int)a + 8);
	}

	internal static unsafe long* cle(pelnelix.types.variant_t* a)
	{
		return (long*)((int)a + 8);
	}

	internal static unsafe long** clf(pelnelix.types.variant_t* a)
	{
		return (long**)((int)a + 8);
	}

	internal static unsafe byte* clg(pelnelix.types.variant_t* a)
	{
		return (byte*)((int)a + 8);
	}

	internal static unsafe byte** clh(pelnelix.types.variant_t* a)
	{
		return (byte**)((int)a + 8);
	}

	internal static unsafe ushort* cli(pelnelix.types.variant_t* a)
	{
		return (ushort*)((int)a + 8);
	}

	internal static unsafe ushort** clj(pelnelix.types.variant_t* a)
	{
		return (ushort**)((int)a + 8);
	}

	internal static unsafe uint* clk(pelnelix.types.variant_t* a)
	{
		return (uint*)((int)a + 8);
	}

	internal static unsafe uint** cll(pelnelix.types.variant_t* a)
	{
		return (uint**)((int)a + 8);
	}

	internal static unsafe ulong* clm(pelnelix.types.variant_t* a)
	{
		return (ulong*)((int)a + 8);
	}

	internal static unsafe ulong** cln(pelnelix.types.variant_t* a)
	{
		return (ulong**)((int)a + 8);
	}

	internal static unsafe double* clo(pelnelix.types.variant_t* a)
	{
		return (double*)((int)a + 8);
	}

	internal static unsafe double** clp(pelnelix.types.variant_t* a)
	{
		return (double**)((int)a + 8);
	}

	internal static unsafe datetime_t* clq(pelnelix.types.variant_t* a)
	{
		return (datetime_t*)((int)a + 8);
	}

	internal static unsafe datetime_t** clr(pelnelix.types.variant_t* a)
	{
		return (datetime_t**)((int)a + 8);
	}

	internal static unsafe hk* cls(pelnelix.types.variant_t* a)
	{
		return (hk*)((int)a + 8);
	}

	internal static unsafe hk** clt(pelnelix.types.variant_t* a)
	{
		return (hk**)((int)a + 8);
	}

	internal static unsafe dn* clu(pelnelix.types.variant_t* a)
	{
		return (dn*)((int)a + 8);
	}

	internal static unsafe dn** clv(pelnelix.types.variant_t* a)
	{
		return (dn**)((int)a + 8);
	}

	internal static unsafe pelnelix.hh* clw(pelnelix.types.variant_t* a)
	{
		return (pelnelix.hh*)((int)a + 8);
	}

	internal static unsafe pelnelix.hh** clx(pelnelix.types.variant_t* a)
	{
		return (pelnelix.hh**)((int)a + 8);
	}

	internal static unsafe hp* cly(pelnelix.types.variant_t* a)
	{
		return (hp*)((int)a + 8);
	}

	internal static unsafe hp** clz(pelnelix.types.variant_t* a)
	{
		return (hp**)((int)a + 8);
	}

	internal static unsafe hs* cma(pelnelix.types.variant_t* a)
	{
		return (hs*)((int)a + 8);
	}

	internal static unsafe hs** cmb(pelnelix.types.variant_t* a)
	{
		return (hs**)((int)a + 8);
	}

	internal static unsafe hv* cmc(pelnelix.types.variant_t* a)
	{
		return (hv*)((int)a + 8);
	}

	internal static unsafe hv** cmd(pelnelix.types.variant_t* a)
	{
		return (hv**)((int)a + 8);
	}

	/// <summary>
	/// Writes only the tag; no payload is copied, so the value argument is ignored.
	/// </summary>
	internal static unsafe void cme(pelnelix.types.variant_t* a, null_t* value)
	{
		*(int*)a = 1;
	}

	/// <summary>
	/// Each by-pointer setter copies the 32-bit pointer into the payload and writes a tag 16384
	/// above the matching by-value tag, for example 16386 = 2 + 16384 for bool.
	/// </summary>
	internal static unsafe void cmf(pelnelix.types.variant_t* a, null_t** value)
	{
		null_t** ptr = (null_t**)((int)a + 8);
		// The address is a+8, so this check only skips the copy; the tag below is written in
		// either case.
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16385;
	}

	internal static unsafe void cmg(pelnelix.types.variant_t* a, empty_t** value)
	{
		empty_t** ptr = (empty_t**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16384;
	}

	/// <summary>
	/// Copies a single byte, so only the first byte of the bool is stored.
	/// </summary>
	internal static unsafe void cmh(pelnelix.types.variant_t* a, bool* value)
	{
		bool* ptr = (bool*)((int)a + 8);
		if (ptr != null)
		{
			*(byte*)ptr = *(byte*)value;
		}
		*(int*)a = 2;
	}

	internal static unsafe void cmi(pelnelix.types.variant_t* a, bool** value)
	{
		bool** ptr = (bool**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16386;
	}

	internal static unsafe void cmj(pelnelix.types.variant_t* a, sbyte* value)
	{
		sbyte* ptr = (sbyte*)((int)a + 8);
		if (ptr != null)
		{
			*ptr = *value;
		}
		*(int*)a = 3;
	}

	internal static unsafe void cmk(pelnelix.types.variant_t* a, sbyte** value)
	{
		sbyte** ptr = (sbyte**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16387;
	}

	internal static unsafe void cml(pelnelix.types.variant_t* a, short* value)
	{
		short* ptr = (short*)((int)a + 8);
		if (ptr != null)
		{
			*(short*)ptr = *(short*)value;
		}
		*(int*)a = 4;
	}

	internal static unsafe void cmm(pelnelix.types.variant_t* a, short** value)
	{
		short** ptr = (short**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16388;
	}

	internal static unsafe void cmn(pelnelix.types.variant_t* a, int* value)
	{
		int* ptr = (int*)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 5;
	}

	internal static unsafe void cmo(pelnelix.types.variant_t* a, int** value)
	{
		int** ptr = (int**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16389;
	}

	/// <summary>
	/// Copies all 8 bytes, filling the whole payload slot from byte 8 to byte 15.
	/// </summary>
	internal static unsafe void cmp(pelnelix.types.variant_t* a, long* value)
	{
		long* ptr = (long*)((int)a + 8);
		if (ptr != null)
		{
			*ptr = *value;
		}
		*(int*)a = 6;
	}

	internal static unsafe void cmq(pelnelix.types.variant_t* a, long** value)
	{
		long** ptr = (long**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16390;
	}

	internal static unsafe void cmr(pelnelix.types.variant_t* a, byte* value)
	{
		byte* ptr = (byte*)((int)a + 8);
		if (ptr != null)
		{
			*ptr = *value;
		}
		*(int*)a = 7;
	}

	internal static unsafe void cms(pelnelix.types.variant_t* a, byte** value)
	{
		byte** ptr = (byte**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16391;
	}

	internal static unsafe void cmt(pelnelix.types.variant_t* a, ushort* value)
	{
		ushort* ptr = (ushort*)((int)a + 8);
		if (ptr != null)
		{
			*(ushort*)ptr = *(ushort*)value;
		}
		*(int*)a = 8;
	}

	internal static unsafe void cmu(pelnelix.types.variant_t* a, ushort** value)
	{
		ushort** ptr = (ushort**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16392;
	}

	internal static unsafe void cmv(pelnelix.types.variant_t* a, uint* value)
	{
		uint* ptr = (uint*)((int)a + 8);
		if (ptr != null)
		{
			*(uint*)ptr = *(uint*)value;
		}
		*(int*)a = 9;
	}

	internal static unsafe void cmw(pelnelix.types.variant_t* a, uint** value)
	{
		uint** ptr = (uint**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16393;
	}

	internal static unsafe void cmx(pelnelix.types.variant_t* a, ulong* value)
	{
		ulong* ptr = (ulong*)((int)a + 8);
		if (ptr != null)
		{
			*ptr = *value;
		}
		*(int*)a = 10;
	}

	internal static unsafe void cmy(pelnelix.types.variant_t* a, ulong** value)
	{
		ulong** ptr = (ulong**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16394;
	}

	internal static unsafe void cmz(pelnelix.types.variant_t* a, double* value)
	{
		double* ptr = (double*)((int)a + 8);
		if (ptr != null)
		{
			*(double*)ptr = *(double*)value;
		}
		*(int*)a = 11;
	}

	internal static unsafe void cna(pelnelix.types.variant_t* a, double** value)
	{
		double** ptr = (double**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16395;
	}

	internal static unsafe void cnc(pelnelix.types.variant_t* a, datetime_t** value)
	{
		datetime_t** ptr = (datetime_t**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16396;
	}

	internal static unsafe void cne(pelnelix.types.variant_t* a, hk** value)
	{
		hk** ptr = (hk**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16398;
	}

	internal static unsafe void cng(pelnelix.types.variant_t* a, dn** value)
	{
		dn** ptr = (dn**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16399;
	}

	internal static unsafe void cni(pelnelix.types.variant_t* a, pelnelix.hh** value)
	{
		pelnelix.hh** ptr = (pelnelix.hh**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16397;
	}

	/// <summary>
	/// Copy-constructs an hp object in place inside the payload through cob rather than copying raw
	/// bytes, then tags it 4103.
	/// </summary>
	internal static unsafe void cnj(pelnelix.types.variant_t* a, hp* value)
	{
		void* ptr = (byte*)a + 8;
		hp* ptr2 = (hp*)ptr;
		bool constructed = false;
		try
		{
			if (ptr != null)
			{
				cob((hp*)ptr, value);
			}
			// Reached only if cob returned normally; a throw skips it, so the finally runs delete
			// and the tag line is never reached.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr2, ptr);
			}
		}
		*(int*)a = 4103;
	}

	/// <summary>
	/// Tagged 20487, which is the by-value hp tag 4103 plus 16384, matching the by-pointer rule
	/// used above.
	/// </summary>
	internal static unsafe void cnk(pelnelix.types.variant_t* a, hp** value)
	{
		hp** ptr = (hp**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 20487;
	}

	internal static unsafe void cnm(pelnelix.types.variant_t* a, hs** value)
	{
		hs** ptr = (hs**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16400;
	}

	/// <summary>
	/// Same pattern as cnj, but buw builds an hv in place and the tag is 17.
	/// </summary>
	internal static unsafe void cnn(pelnelix.types.variant_t* a, hv* value)
	{
		void* ptr = (byte*)a + 8;
		hv* ptr2 = (hv*)ptr;
		bool constructed = false;
		try
		{
			if (ptr != null)
			{
				buw((hv*)ptr, value);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr2, ptr);
			}
		}
		*(int*)a = 17;
	}

	internal static unsafe void cno(pelnelix.types.variant_t* a, hv** value)
	{
		hv** ptr = (hv**)((int)a + 8);
		if (ptr != null)
		{
			*(int*)ptr = *(int*)value;
		}
		*(int*)a = 16401;
	}

	/// <summary>
	/// Copy-constructs n FileInfo elements into consecutive 112-byte slots starting at ptr. The
	/// source is re-read from a's first field on every pass and is never advanced, so all slots
	/// copy the same element. For example, n=3 with ptr=1000 fills slots at 1000, 1112 and 1224.
	/// </summary>
	internal static unsafe void cnv(pelnelix.vector_detail.pr* a, FileInfo* ptr, uint n)
	{
		if (n > 0)
		{
			do
			{
				FileInfo* ptr2 = (FileInfo*)*(int*)a;
				FileInfo* ptr3 = (FileInfo*)ptr;
				bool constructed = false;
				try
				{
					if (ptr != null)
					{
						bsp((FileInfo*)ptr, ptr2);
					}
					constructed = true;
				}
				finally
				{
					// If bsp throws, only the slot being built is released; slots finished in
					// earlier passes are left as they are.
					if (!constructed)
					{
						delete((void*)ptr3, (void*)ptr);
					}
				}
				--n;
				ptr = (FileInfo*)((int)ptr + 112);
			}
			while (n > 0);
		}
	}

	/// <summary>
	/// The count is in 16-bit units, so n is doubled to give bytes: n=5 moves 10 bytes. memmove
	/// allows the ranges to overlap, and the second parameter is never read.
	/// </summary>
	internal static unsafe ushort* cnx(ushort* s, uint __unnamed001, ushort* p, uint n)
	{
		memmove((void*)s, (void*)p, n << 1);
		return s;
	}

	/// <summary>
	/// Passes the size on to cot after a null check on the vector; a is not used.
	/// </summary>
	internal static unsafe int cod(qa* a, void* vecPtr, uint size)
	{
		if (vecPtr == null)
		{
			return -2147483578;
		}
		cot((lb*)vecPtr, size);
		return 0;
	}

	/// <summary>
	/// Element count is (end - begin) / 112, with end at offset 4 and begin at offset 0. For
	/// example, begin 0x1000 and end 0x1150 give 336 / 112 = 3.
	/// </summary>
	internal static unsafe int coe(qa* a, void* vecPtr, uint* size)
	{
		if (vecPtr == null)
		{
			return -2147483578;
		}
		if (size == null)
		{
			return -2147483578;
		}
		*(int*)size = (*(int*)((int)vecPtr + 4) - *(int*)vecPtr) / 112;
		return 0;
	}

	/// <summary>
	/// Returns the address begin + idx*112 without comparing idx to the count, so callers must keep
	/// idx below the value coe reports.
	/// </summary>
	internal static unsafe int cof(qa* a, void* vecPtr, uint idx, void** item)
	{
		if (vecPtr == null)
		{
			return -2147483578;
		}
		if (item == null)
		{
			return -2147483578;
		}
		*(int*)item = (int)idx * 112 + *(int*)vecPtr;
		return 0;
	}

	/// <summary>
	/// Allocates n elements through cfq and fills a three-field block: begin, end = begin + n*112,
	/// and the allocator at offset 8.
	/// </summary>
	internal static unsafe qb* cog(qb* a, ig* allocator, uint n)
	{
		FileInfo* ptr = cfq(allocator, n);
		*(int*)a = (int)ptr;
		*(int*)((int)a + 4) = (int)n * 112 + (int)ptr;
		*(int*)((int)a + 8) = (int)allocator;
		return a;
	}

	internal static unsafe qc* coi(qc* a, FileInfo* begin, FileInfo* end)
	{
		*(int*)a = (int)begin;
		*(int*)((int)a + 4) = (int)end;
		return a;
	}

	/// <summary>
	/// Destroys the recorded range only when begin is non-null, so a guard cleared by cok leaves
	/// the elements alone.
	/// </summary>
	internal static unsafe void coj(qc* a)
	{
		FileInfo* begin = (FileInfo*)*(int*)a;
		if (begin != null)
		{
			cpy(begin, (FileInfo*)*(int*)((int)a + 4));
		}
	}

	/// <summary>
	/// Clearing begin hands ownership of the range back to the caller, and a later coj then does
	/// nothing.
	/// </summary>
	internal static unsafe void cok(qc* a)
	{
		*(int*)a = 0;
	}

	internal static unsafe IObject* con(pelnelix.hh* a)
	{
		return (IObject*)*(int*)a;
	}

	internal static unsafe mt* djx(hp* a)
	{
		return (mt*)a;
	}

	internal static unsafe void coo(hp* a)
	{
	}

	/// <summary>
	/// Returns the sub-object at byte 12, or null when a is null; no other accessor here checks for
	/// null.
	/// </summary>
	internal static unsafe pz* cop(hp* a)
	{
		return a == null ? null : ((pz*)((int)a + 12));
	}

	/// <summary>
	/// Sets the field at offset 4 back to the start pointer at offset 0. This matches the mt layout
	/// that djx reinterprets an hp as.
	/// </summary>
	internal static unsafe void coq(hp* a)
	{
		*(int*)((int)a + 4) = *(int*)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cou(qd* a)
	{
		return *(int*)a != 0;
	}

	/// <summary>
	/// Zeroes all three 32-bit fields, so cou on the same object then returns false.
	/// </summary>
	internal static unsafe void cov(qd* a)
	{
		*(int*)a = 0;
		*(int*)((int)a + 4) = 0;
		*(int*)((int)a + 8) = 0;
	}

	/// <summary>
	/// Returns end minus first from the layout coy sets up, which gives the byte capacity n passed
	/// to coy regardless of the current position.
	/// </summary>
	internal static unsafe uint cox(mt* a)
	{
		return (uint)(*(int*)((int)a + 8) - *(int*)a);
	}

	/// <summary>
	/// Sets first and current both to first, and end to first+n.
	/// </summary>
	internal static unsafe void coy(mt* a, byte* first, uint n)
	{
		*(int*)a = (int)first;
		*(int*)((int)a + 4) = (int)first;
		*(int*)((int)a + 8) = (int)first + (int)n;
	}

	/// <summary>
	/// Copy-constructs one FileInfo at out through bsp; if bsp throws, the finally releases out.
	/// cpv does exactly the same.
	/// </summary>
	internal static unsafe void cpf(FileInfo* @out, FileInfo* @in)
	{
		FileInfo* certobject = @out;
		bool constructed = false;
		try
		{
			if (@out != null)
			{
				bsp(@out, @in);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)certobject, (void*)@out);
			}
		}
	}

	internal static unsafe FileInfo* cpg(FileInfo* begin, FileInfo* end, FileInfo* @out)
	{
		return cpw(begin, end, @out, 0);
	}

	/// <summary>
	/// Swaps the two stored pointers; passing the same address leaves both unchanged.
	/// </summary>
	internal static unsafe void cph(FileInfo** _Left, FileInfo** _Right)
	{
		if (_Left != _Right)
		{
			FileInfo* ptr = (FileInfo*)*(int*)_Left;
			*(int*)_Left = *(int*)_Right;
			*(int*)_Right = (int)ptr;
		}
	}

	internal static unsafe void cpj(FileInfo* begin, FileInfo* end)
	{
		cpy(begin, end);
	}

	internal static unsafe void cpk(byte* begin, byte* end)
	{
	}

	internal static unsafe ushort* cpm(dn* a)
	{
		return (ushort*)*(int*)a;
	}

	/// <summary>
	/// Forwards to the three-argument overload with a zero ushort as the extra argument.
	/// </summary>
	internal static unsafe void cpn(dn* a, uint n)
	{
		cpn(a, n, (ushort)0);
	}

	/// <summary>
	/// Always returns 1, whatever a is.
	/// </summary>
	internal static uint cpo(uint a)
	{
		return 1;
	}

	/// <summary>
	/// Stores only the low 16 bits of src and reports one unit written; src 0x10041 stores 0x0041.
	/// </summary>
	internal static unsafe uint cpp(uint src, ushort* dst)
	{
		*(short*)dst = (short)src;
		return 1;
	}

	internal static unsafe void cpv(FileInfo* @out, FileInfo* @in)
	{
		FileInfo* certobject = @out;
		bool constructed = false;
		try
		{
			if (@out != null)
			{
				bsp(@out, @in);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)certobject, (void*)@out);
			}
		}
	}

	internal static unsafe void cpz(byte* a, byte* b)
	{
	}

	internal static unsafe std.random_access_iterator_tag* cqg(std.random_access_iterator_tag* a, std.ch* b)
	{
		return a;
	}

	internal static unsafe FileInfo* cqi(FileInfo* x, void* __unnamed001)
	{
		return x;
	}

	/// <summary>
	/// When a's first field is 0xFFFFFFFC the check is skipped. Otherwise a zero first field, or
	/// one that differs from _Right's, calls _invalid_parameter_noinfo. In both cases the result is
	/// the difference of the second fields.
	/// </summary>
	internal static unsafe int cqm(std.ch* a, std.ch* _Right)
	{
		uint container = (uint)*(int*)a;
		if (container != 0xFFFFFFFCu)
		{
			if (container == 0 || container != *(uint*)_Right)
			{
				_invalid_parameter_noinfo();
			}
		}
		return *(int*)((int)a + 4) - *(int*)((int)_Right + 4);
	}

	internal static unsafe uint cqr(byte* begin, byte* end)
	{
		return (uint)((int)end - (int)begin);
	}

	internal static unsafe std.ch* cqt(std.ch* a, std.dc* r)
	{
		dfw(r, a);
		return a;
	}

	internal static unsafe std.ch* cqu(std.ch* a, std.dc* r)
	{
		dfx(r, a);
		return a;
	}

	/// <summary>
	/// Copy-constructs a FileInfo directly into the qq storage, which is treated as a FileInfo.
	/// </summary>
	internal static unsafe pelnelix.detail.qq* cqw(pelnelix.detail.qq* a, FileInfo* src)
	{
		bsp((FileInfo*)a, src);
		return a;
	}

	internal static unsafe std.ch* cqz(std.ch* a, std.dc* c)
	{
		dfw(c, a);
		return a;
	}

	internal static unsafe std.ch* cra(std.ch* a, std.dc* c)
	{
		dfx(c, a);
		return a;
	}

	/// <summary>
	/// The heap handle is read from byte 40 of the allocator. Flag 8 is HEAP_ZERO_MEMORY, so new
	/// blocks come back zeroed.
	/// </summary>
	internal static unsafe void* crj(HeapAllocatorWithoutOwnership* a, uint sz)
	{
		return HeapAlloc(*(int*)((int)a + 40), 8, sz);
	}

	/// <summary>
	/// Uses the same heap handle and zero flag, so any bytes added by growing the block are zeroed.
	/// </summary>
	internal static unsafe void* crk(HeapAllocatorWithoutOwnership* a, void* ptr, uint sz)
	{
		return HeapReAlloc(*(int*)((int)a + 40), 8, ptr, sz);
	}

	internal static unsafe void crr(ajm* a, ITracer* tracer)
	{
		*(int*)((int)a + 4) = (int)tracer;
	}

	internal static unsafe void cru(ajn* a, ITracer* tracer)
	{
		*(int*)((int)a + 4) = (int)tracer;
	}

	/// <summary>
	/// Atomically increments the counter at byte 40 and returns the new value; cse does the same at
	/// byte 48.
	/// </summary>
	internal static unsafe uint crz(ajq* a)
	{
		return (uint)InterlockedIncrement((int*)((int)a + 40));
	}

	internal static unsafe uint cse(ajt* a)
	{
		return (uint)InterlockedIncrement((int*)((int)a + 48));
	}

	/// <summary>
	/// A result with the sign bit set is a failure: *out is cleared and the code returned. Any
	/// other result, including positive ones such as 1, collapses to 0.
	/// </summary>
	internal static unsafe int csl(IServiceLocator* sl, ajq** @out)
	{
		int num = csx(sl, @out);
		int result;
		if ((num & int.MinValue) == 0)
		{
			result = 0;
		}
		else
		{
			*(int*)@out = 0;
			result = num;
		}
		return result;
	}

	internal static unsafe int csm(IServiceLocator* sl, ajt** @out)
	{
		int num = csy(sl, @out);
		int result;
		if ((num & int.MinValue) == 0)
		{
			result = 0;
		}
		else
		{
			*(int*)@out = 0;
			result = num;
		}
		return result;
	}

	internal static unsafe aju* csn(aju* a)
	{
		*(int*)a = 0;
		return a;
	}

	/// <summary>
	/// Returns the address of the stored pointer so a callee can write into it, as csl does through
	/// its out parameter.
	/// </summary>
	internal static unsafe ajq** csp(aju* a)
	{
		return (ajq**)a;
	}

	internal static unsafe aju.ajv* csq(aju* a)
	{
		return (aju.ajv*)*(int*)a;
	}

	internal static unsafe ajw* csr(ajw* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal static unsafe ajt** cst(ajw* a)
	{
		return (ajt**)a;
	}

	internal static unsafe ajw.ajx* csu(ajw* a)
	{
		return (ajw.ajx*)*(int*)a;
	}

	internal static unsafe aju.ajv* csv(aju* a)
	{
		return (aju.ajv*)*(int*)a;
	}

	internal static unsafe ajw.ajx* csw(ajw* a)
	{
		return (ajw.ajx*)*(int*)a;
	}

	/// <summary>
	/// uint.MaxValue marks the reason as unset, so this returns true once any reason has been
	/// recorded.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ctb()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ctc()
	{
		return __native_dllmain_reason == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ctd()
	{
		return __native_dllmain_reason == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool cte()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// Returns true if the DllMain reason is unset, if the vcclrit reason is set, or if the DllMain
	/// reason is neither 1 nor 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ctf()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
	}

	/// <summary>
	/// Ignores cookie, keeps a constant alive and always returns 0.
	/// </summary>
	internal static unsafe int ctg(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when cth holds and bhy is clear, or when cti holds, bia is clear and native start-up is
	/// still uninitialized.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ctj()
	{
		return (cth() && !bhy) || (cti() && !bia && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ctk()
	{
		return bhz;
	}

	internal static void ctm()
	{
		bhq = 0;
	}

	internal static void ctn()
	{
		bhg = 0;
	}

	internal static void cto()
	{
		bhl = false;
	}

	internal static void ctp()
	{
		bht = g.Progress.State.init;
	}

	internal static void ctq()
	{
		bho = g.Progress.State.init;
	}

	internal static void ctr()
	{
		bhw = g.Progress.State.init;
	}

	internal static void cts()
	{
		bhj = g.Progress.State.init;
	}

	/// <summary>
	/// The message is stored before ctl runs, so that if ctl fails the catch in cuf reports this
	/// text through cul.
	/// </summary>
	internal static unsafe void ctu(LanguageSupport* a)
	{
		cuk((akj*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		ctl();
	}

	/// <summary>
	/// Records its own failure text and then registers cud as the handler for unload events through
	/// dgp.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void cty(LanguageSupport* a)
	{
		cuk((akj*)a, "The C++ module failed to load during registration for the unload events.\n");
		dgp(new EventHandler(cud));
	}

	internal static void cua()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback and clears bhy and bia. It runs _cexit and resets the start-up state
	/// only when bij is set, and clears bij so that part runs at most once.
	/// </summary>
	internal static unsafe int cub(void* cookie)
	{
		_exit_callback();
		bhy = false;
		if (bij)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			bij = false;
		}
		bia = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void cud(object source, EventArgs arguments)
	{
		// Acts only when bhq is nonzero. The exchange on bhg lets just the first caller through,
		// even when several unload events fire.
		if (bhq != 0 && Interlocked.Exchange(ref bhg, 1) == 0)
		{
			// The count is decremented before the callback, and only the caller that brings it to
			// zero also runs cuc.
			bool flag = Interlocked.Decrement(ref bib) == 0;
			_app_exit_callback();
			if (flag)
			{
				cuc();
			}
		}
	}

	/// <summary>
	/// Cleanup after a failed load. Any exception it raises goes to dgo together with the original
	/// exception; a non-Exception throw arrives as RuntimeWrappedException and is passed as null.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void cue(LanguageSupport* a, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref bib) == 0;
			cua();
			if (flag)
			{
				cuc();
			}
		}
		catch (RuntimeWrappedException)
		{
			dgo(innerException, null);
		}
		catch (Exception ex)
		{
			dgo(innerException, ex);
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void cuf(LanguageSupport* a)
	{
		bool makevis = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			cuk((akj*)a, "The C++ module failed to load.\n");
			// The increment and the flag sit together in a finally of a constrained region, so
			// they cannot be split by an asynchronous abort. cleanup then runs only if the count
			// was actually raised.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref bib);
				makevis = true;
			}
			ctz(a);
		}
		catch (RuntimeWrappedException)
		{
			if (makevis)
			{
				cue(a, null);
			}
			// Reports the message currently held in the handle, which is the text of the last step
			// that stored one before the failure.
			dgm(cul((akj*)a), (Exception)null);
		}
		catch (Exception ex)
		{
			if (makevis)
			{
				cue(a, ex);
			}
			dgm(cul((akj*)a), ex);
		}
	}

	internal static unsafe LanguageSupport* cug(LanguageSupport* a)
	{
		cui((akj*)a);
		return a;
	}

	internal static unsafe void cuh(LanguageSupport* a)
	{
		cuj((akj*)a);
	}

	/// <summary>
	/// Allocates a GCHandle with no target and stores its 32-bit value in the first field; cuk and
	/// cul later reach the handle through that field.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe akj* cui(akj* a)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(int*)a = (int)value.ToPointer();
		return a;
	}

	/// <summary>
	/// Frees the handle and zeroes the field, so the handle must not be used afterwards.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void cuj(akj* a)
	{
		IntPtr value = new IntPtr(*(int*)a);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)a = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe akj* cuk(akj* a, string t)
	{
		IntPtr value = new IntPtr(*(int*)a);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		return a;
	}

	internal static unsafe string cul(akj* a)
	{
		IntPtr value = new IntPtr(*(int*)a);
		GCHandle gCHandle = (GCHandle)value;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Registers pf to run at module exit and calls abort if registration returns nonzero.
	/// </summary>
	internal static unsafe void _AtModuleExit_m(delegate*<void> pf)
	{
		if (_atexit_m_appdomain(pf) != 0)
		{
			abort();
		}
	}

	internal static unsafe std._Fac_node* cun(std._Fac_node* a, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg)
	{
		*(int*)a = (int)_Nextarg;
		*(int*)((int)a + 4) = (int)_Facptrarg;
		return a;
	}

	/// <summary>
	/// Pops each node from the bio list and destroys it through cup with flag 1, which also frees
	/// the node. The paired calls dgs(0) and dgt(0) bracket the walk, and dgt runs only if dgs
	/// completed.
	/// </summary>
	internal static unsafe void _Fac_tidy_m()
	{
		int num = 0;
		bool makevis = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				dgs(num);
				makevis = true;
			}
			while (bio != null)
			{
				std._Fac_node* ptr = (std._Fac_node*)bio;
				// The head moves to the next node before the current one is destroyed, because cup
				// frees the memory the next pointer is read from.
				bio = (std._Fac_node*)*(int*)bio;
				cup(ptr, 1u);
			}
		}
		finally
		{
			if (makevis)
			{
				dgt(num);
			}
		}
	}

	/// <summary>
	/// Runs cuo on the node, frees it only when bit 0 of b is set, and returns the same address
	/// either way.
	/// </summary>
	internal static unsafe void* cup(std._Fac_node* a, uint b)
	{
		cuo(a);
		if ((b & 1u) != 0)
		{
			delete((void*)a);
		}
		return (void*)a;
	}

	internal static unsafe void cuq(std.locale.facet* a)
	{
		// An empty list means no facet has been registered yet, so the teardown routine is
		// scheduled exactly once, on that first registration.
		if (bio == null)
		{
			_AtModuleExit_m(&_Fac_tidy_m);
		}
		// Builds an 8-byte node holding the old head at offset 0 and the facet at offset 4. The
		// node is pushed at the front, so teardown visits facets newest first.
		std._Fac_node* ptr = (std._Fac_node*)@new(8u);
		bool makevis = false;
		std._Fac_node* bio2;
		try
		{
			if (ptr != null)
			{
				*(int*)ptr = (int)bio;
				*(int*)((int)ptr + 4) = (int)a;
				bio2 = ptr;
			}
			else
			{
				bio2 = null;
			}
			makevis = true;
		}
		finally
		{
			if (!makevis)
			{
				delete((void*)ptr);
			}
		}
		// The head changes only after the node is fully linked; if @new returned null, the head
		// becomes null.
		bio = bio2;
	}

	/// <summary>
	/// Returns a unchanged and does not read b.
	/// </summary>
	[SpecialName]
	internal static unsafe std.lr* cur(std.lr* a, std.lr* b)
	{
		return a;
	}
}
