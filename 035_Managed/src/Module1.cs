internal partial class Module1
{
    /// <summary>
    /// Frees the node memory given in _Ptr through delete; the count argument plays no part.
    /// </summary>
    internal static unsafe void cdf(std.nx* a, std.mg._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cdg(std.ny* a, std.mg._Node** _Ptr)
    {
    }

    /// <summary>
    /// Sets both 32-bit words of the iterator to zero, so it points at no container and no node,
    /// then returns the same pointer so the call can be chained.
    /// </summary>
    internal static unsafe std.cd.const_iterator* cdh(std.cd.const_iterator* a)
    {
        *(int*)a = 0;
        *(int*)(unchecked((nint)a + 4)) = 0;
        return a;
    }

    /// <summary>
    /// Puts _Pnode in the second word and copies the first word of _Plist into the iterator's first
    /// word. The cei, cfm and cfx checks later compare that first word between two iterators to see
    /// whether they come from the same container.
    /// </summary>
    internal static unsafe std.cd.const_iterator* cdh(std.cd.const_iterator* a, std.mg._Node* _Pnode, std.cd* _Plist)
    {
        *(int*)a = 0;
        *(int*)(unchecked((nint)a + 4)) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        *(int*)a = *(int*)_Plist;
        return a;
    }

    /// <summary>
    /// Advances the iterator in place through cfo and returns the same pointer, so the caller can
    /// use the moved iterator in the same expression.
    /// </summary>
    internal static unsafe std.cd.const_iterator* cdj(std.cd.const_iterator* a)
    {
        cfo(a);
        return a;
    }

    /// <summary>
    /// Moves the iterator in place through cfn and returns it for chaining; cfl uses the same step
    /// for the non-const iterator.
    /// </summary>
    internal static unsafe std.cd.const_iterator* cdk(std.cd.const_iterator* a)
    {
        cfn(a);
        return a;
    }

    /// <summary>
    /// Reinterprets the pointer as the other view type with no adjustment, so both types must share
    /// one layout starting at offset 0.
    /// </summary>
    internal static unsafe pelnelix.types.nf* djz(pelnelix.types.lb* a)
    {
        return (pelnelix.types.nf*)a;
    }

    /// <summary>
    /// Returns the address 12 bytes into the object, which gives a view of its embedded part. A
    /// null input returns null rather than the address 12, so callers can test the result against
    /// null.
    /// </summary>
    internal static unsafe pelnelix.ig* cdl(pelnelix.types.lb* a)
    {
        nint b;
        if (a != null)
        {
            b = unchecked((nint)a + 12);
        }
        else
        {
            b = (nint)0;
        }

        return (pelnelix.ig*)b;
    }

    /// <summary>
    /// Counts elements as the distance between the words at offsets 4 and 0, divided by the
    /// 112-byte element size. For example, words of 1000 and 1336 give 336 / 112 = 3.
    /// </summary>
    internal static unsafe uint cdm(pelnelix.types.lb* a)
    {
        return (uint)((*(int*)(unchecked((nint)a + 4)) - *(int*)a) / 112);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cdn(pelnelix.types.lz* a)
    {
        int b;
        if (*(int*)a == 0)
        {
            b = 0;
        }
        else
        {
            b = 1;
        }

        return (byte)b != 0;
    }

    /// <summary>
    /// Clears all three 32-bit words, which puts the object back into the state that cdn reports as
    /// false.
    /// </summary>
    internal static unsafe void cdo(pelnelix.types.lz* a)
    {
        *(int*)a = 0;
        *(int*)(unchecked((nint)a + 4)) = 0;
        *(int*)(unchecked((nint)a + 8)) = 0;
    }

    /// <summary>
    /// Returns how many 112-byte elements fit between the word at offset 0 and the word at offset
    /// 8. cfp sets that end word to first + n * 112, so right after cfp this returns n.
    /// </summary>
    internal static unsafe uint cdq(pelnelix.types.nf* a)
    {
        return (uint)((*(int*)(unchecked((nint)a + 8)) - *(int*)a) / 112);
    }

    /// <summary>
    /// Address of the byte 16 bytes into the node, the byte that cgc fills from its _Carg argument.
    /// </summary>
    internal static unsafe sbyte* cds(std.mh._Node* _Pnode)
    {
        return (sbyte*)(unchecked((nint)_Pnode + 16));
    }

    /// <summary>
    /// Address of the node's second word, where cgc stores the _Parg pointer.
    /// </summary>
    internal static unsafe std.mh._Node** cdt(std.mh._Node* _Pnode)
    {
        return (std.mh._Node**)(unchecked((nint)_Pnode + 4));
    }

    internal static unsafe uint cdv(std.cg* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Follows the pointer stored at offset 24 of the container and returns the address 8 bytes
    /// past it, which is a field inside the node that pointer refers to.
    /// </summary>
    internal static unsafe std.mh._Node** cea(std.cg* a)
    {
        return (std.mh._Node**)(*(int*)(unchecked((nint)a + 24)) + 8);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ng* ced(std.ng* a, std.ng* b)
    {
        return a;
    }

    internal static unsafe void cee(std.nz* a, std.mh._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void cef(std.oa* a, std.mh._Node** _Ptr)
    {
    }

    /// <summary>
    /// Same construction as the cdh overload but for the other list type: it stores the node, then
    /// copies the container's first word as the owner tag.
    /// </summary>
    internal static unsafe std.cg.const_iterator* ceg(std.cg.const_iterator* a, std.mh._Node* _Pnode, std.cg* _Plist)
    {
        *(int*)a = 0;
        *(int*)(unchecked((nint)a + 4)) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        *(int*)a = *(int*)_Plist;
        return a;
    }

    /// <summary>
    /// Moves the iterator in place through cfw and returns it for chaining.
    /// </summary>
    internal static unsafe std.cg.const_iterator* ceh(std.cg.const_iterator* a)
    {
        cfw(a);
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cei(std.ch* a, std.ch* _Right)
    {
        uint b = (uint)(*(int*)a);
        if (b != 4294967292u)
        {
            int c;
            if (b == 0u)
            {
                c = 0;
            }
            else
            {
                c = 1;
            }

            if ((byte)c == 0 || (byte)((int)b == *(int*)_Right ? 1 : 0) == 0)
            {
                _invalid_parameter_noinfo();
            }
        }

        return (byte)((byte)(*(int*)(unchecked((nint)a + 4)) == *(int*)(unchecked((nint)_Right + 4)) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Zeroes the data, allocator and size words and returns the object for chaining.
    /// </summary>
    internal static unsafe pelnelix.types.mq* cel(pelnelix.types.mq* a)
    {
        *(int*)a = 0;
        *(int*)(unchecked((nint)a + 4)) = 0;
        *(int*)(unchecked((nint)a + 8)) = 0;
        return a;
    }

    /// <summary>
    /// Releases the current contents through cfz.
    /// </summary>
    internal static unsafe void cem(pelnelix.types.mq* a)
    {
        cfz(a);
    }

    /// <summary>
    /// Releases the old contents through cfz first, so the buffer held before is not lost when the
    /// three words are overwritten with the new data pointer, allocator and size.
    /// </summary>
    internal static unsafe void cen(pelnelix.types.mq* a, sbyte* data, pelnelix.dm* alloc, uint size)
    {
        cfz(a);
        *(int*)a = (int)data;
        *(int*)(unchecked((nint)a + 4)) = (int)alloc;
        *(int*)(unchecked((nint)a + 8)) = (int)size;
    }

    /// <summary>
    /// Wide-character counterpart of cel: it clears the three words and returns the object.
    /// </summary>
    internal static unsafe pelnelix.types.ms* ceo(pelnelix.types.ms* a)
    {
        *(int*)a = 0;
        *(int*)(unchecked((nint)a + 4)) = 0;
        *(int*)(unchecked((nint)a + 8)) = 0;
        return a;
    }

    /// <summary>
    /// Releases the current wide-character contents through cga.
    /// </summary>
    internal static unsafe void cep(pelnelix.types.ms* a)
    {
        cga(a);
    }

    /// <summary>
    /// Works like cen for ushort data: cga releases the old buffer before the new pointer,
    /// allocator and size are stored.
    /// </summary>
    internal static unsafe void ceq(pelnelix.types.ms* a, ushort* data, pelnelix.dp* alloc, uint size)
    {
        cga(a);
        *(int*)a = (int)data;
        *(int*)(unchecked((nint)a + 4)) = (int)alloc;
        *(int*)(unchecked((nint)a + 8)) = (int)size;
    }

    /// <summary>
    /// Sets the single pointer word to zero and returns the object.
    /// </summary>
    internal static unsafe std.ob* cer(std.ob* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe std.oc* ces(std.oc* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe std.of* cet(std.of* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe std.og* ceu(std.og* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Address of the character data 16 bytes into the object; cez gives the same offset as ushort
    /// data.
    /// </summary>
    internal static unsafe sbyte* cev(pelnelix.types.lv* a)
    {
        return (sbyte*)(unchecked((nint)a + 16));
    }

    /// <summary>
    /// Makes a view of n bytes starting at first, with the word at offset 4 starting at zero.
    /// </summary>
    internal static unsafe void cew(pelnelix.types.mp* a, sbyte* first, uint n)
    {
        *(int*)a = (int)first;
        *(int*)(unchecked((nint)a + 4)) = 0;
        *(int*)(unchecked((nint)a + 8)) = (int)n;
    }

    internal static unsafe void* cex(pelnelix.types.oh* a)
    {
        return (void*)a;
    }

    internal static unsafe ushort* cez(pelnelix.types.lw* a)
    {
        return (ushort*)(unchecked((nint)a + 16));
    }

    /// <summary>
    /// Picks the wide-string buffer by capacity: when the word at offset 24 is at least 8, offset 4
    /// holds a pointer to heap storage, otherwise the characters sit inline at offset 4. cgd
    /// follows the same rule.
    /// </summary>
    internal static unsafe ushort* djw(std.kb* a)
    {
        nint b;
        if (8u <= (uint)(*(int*)(unchecked((nint)a + 24))))
        {
            b = *(int*)(unchecked((nint)a + 4));
        }
        else
        {
            b = unchecked((nint)a + 4);
        }

        return (ushort*)b;
    }

    /// <summary>
    /// Address 20 bytes into a node of this list type. cgf reads its end-of-walk flag at offset 21,
    /// just past this.
    /// </summary>
    internal static unsafe sbyte* cfc(std.mg._Node* _Pnode)
    {
        return (sbyte*)(unchecked((nint)_Pnode + 20));
    }

    internal static unsafe uint cfe(std.cd* a)
    {
        return 536870911u;
    }

    /// <summary>
    /// Reads the pointer stored at offset 24 of the container and returns it as a node-pointer
    /// address; cfi returns the word 4 bytes past it.
    /// </summary>
    internal static unsafe std.mg._Node** cfg(std.cd* a)
    {
        return (std.mg._Node**)(*(int*)(unchecked((nint)a + 24)));
    }

    internal static unsafe std.mg._Node** cfi(std.cd* a)
    {
        return (std.mg._Node**)(*(int*)(unchecked((nint)a + 24)) + 4);
    }

    /// <summary>
    /// The non-const iterator shares the const iterator's layout, so it is cast and moved with cfn,
    /// then returned.
    /// </summary>
    internal static unsafe std.cd.iterator* cfl(std.cd.iterator* a)
    {
        cfn((std.cd.const_iterator*)a);
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cfm(std.cd.const_iterator* a, std.cd.const_iterator* _Right)
    {
        uint b = (uint)(*(int*)a);
        int c;
        if (b == 0u)
        {
            c = 0;
        }
        else
        {
            c = 1;
        }

        if ((byte)c == 0 || (byte)((int)b == *(int*)_Right ? 1 : 0) == 0)
        {
            _invalid_parameter_noinfo();
        }

        return (byte)((byte)(*(int*)(unchecked((nint)a + 4)) == *(int*)(unchecked((nint)_Right + 4)) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Sets begin and end to first and the capacity end to first + n * 112, giving an empty buffer
    /// with room for n elements. For example, n = 4 and first = 2000 gives an end word of 2448.
    /// </summary>
    internal static unsafe void cfp(pelnelix.types.nf* a, updater.FileInfo* first, uint n)
    {
        *(int*)a = (int)first;
        *(int*)(unchecked((nint)a + 4)) = (int)first;
        *(int*)(unchecked((nint)a + 8)) = (int)((int)n * 112 + (nint)first);
    }

    /// <summary>
    /// Frees a subtree of nodes. At each node it recurses into the pointer at offset 8, follows the
    /// pointer at offset 0, then deletes the node it just left. The loop stops at the first node
    /// whose byte at offset 17 is non-zero, and that node is not deleted. cgc sets that byte to
    /// zero for every node it builds.
    /// </summary>
    internal static unsafe void cfr(std.cg* a, std.mh._Node* _Rootnode)
    {
        std.mh._Node* b = _Rootnode;
        if (*(sbyte*)(unchecked((nint)_Rootnode + 17)) == 0)
        {
            do
            {
                cfr(a, (std.mh._Node*)(*(int*)(unchecked((nint)b + 8))));
                b = (std.mh._Node*)(*(int*)b);
                delete((void*)_Rootnode);
                _Rootnode = b;
            }
            while (*(sbyte*)(unchecked((nint)b + 17)) == 0);
        }
    }

    internal static unsafe uint cft(std.ng* a)
    {
        return 1073741823u;
    }

    internal static unsafe void cfv(std.nz* a, std.mh._Node* _Ptr)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cfx(std.ch* a, std.ch* _Right)
    {
        uint b = (uint)(*(int*)a);
        if (b != 4294967292u)
        {
            int c;
            if (b == 0u)
            {
                c = 0;
            }
            else
            {
                c = 1;
            }

            if ((byte)c == 0 || (byte)((int)b == *(int*)_Right ? 1 : 0) == 0)
            {
                _invalid_parameter_noinfo();
            }
        }

        return (byte)(*(int*)(unchecked((nint)a + 4)) == *(int*)(unchecked((nint)_Right + 4)) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Fills a new node in place: the three link words go to offsets 0, 4 and 8, the pointed-to
    /// value is copied by value to offset 12, and _Carg goes to offset 16. The byte at offset 17 is
    /// set to zero, so cfr walks past this node instead of stopping at it.
    /// </summary>
    internal static unsafe std.mh._Node* cgc(std.mh._Node* a, std.mh._Node* _Larg, std.mh._Node* _Parg, std.mh._Node* _Rarg, updater.IUpdateEvents** _Val, sbyte _Carg)
    {
        *(int*)a = (int)_Larg;
        *(int*)(unchecked((nint)a + 4)) = (int)_Parg;
        *(int*)(unchecked((nint)a + 8)) = (int)_Rarg;
        *(int*)(unchecked((nint)a + 12)) = *(int*)_Val;
        *(sbyte*)(unchecked((nint)a + 16)) = _Carg;
        *(sbyte*)(unchecked((nint)a + 17)) = 0;
        return a;
    }

    internal static unsafe void* dka(pelnelix.types.oh* a)
    {
        return (void*)a;
    }

    /// <summary>
    /// Erases up to _Count wide characters starting at _Off. The length is at offset 20; an _Off
    /// past the length calls dgb first. _Count is capped to what follows _Off, the tail is shifted
    /// down with memmove, the length is reduced and a zero terminator is written. For example,
    /// length 10, _Off 3 and _Count 20 cap _Count to 7, move nothing, set the length to 3 and put
    /// the terminator at index 3.
    /// </summary>
    internal static unsafe std.kb* cgd(std.kb* a, uint _Off, uint _Count)
    {
        if ((uint)(*(int*)(unchecked((nint)a + 20))) < _Off)
        {
            dgb();
        }

        std.kb* b;
        uint c = (uint)(*(int*)(unchecked((nint)a + 20))) - _Off;
        if (c < _Count)
        {
            _Count = c;
        }

        // An erase of zero characters leaves the buffer and length untouched.
        if (0u < _Count)
        {
            ushort* d;
            uint f;
            ushort* h, n;
            uint p = (uint)(*(int*)(unchecked((nint)a + 24)));
            if (8u <= p)
            {
                b = (std.kb*)(unchecked((nint)a + 4));
                n = (ushort*)(*(int*)b);
            }
            else
            {
                b = (std.kb*)(unchecked((nint)a + 4));
                n = (ushort*)b;
            }

            if (8u <= p)
            {
                h = (ushort*)(*(int*)b);
            }
            else
            {
                h = (ushort*)b;
            }

            // Moves the remaining c - _Count characters to the erase point; the shift by 1 turns
            // the count into bytes. memmove is used because the source and destination ranges
            // overlap.
            memmove((void*)(unchecked((int)(_Off * 2u) + (nint)h)), (void*)(unchecked((int)((_Off + _Count) * 2u) + (nint)n)), c - _Count << 1);
            f = (uint)(*(int*)(unchecked((nint)a + 20))) - _Count;
            *(int*)(unchecked((nint)a + 20)) = (int)f;
            // The buffer is looked up again by the same capacity rule before the new terminator is
            // written at index f.
            if (8u <= (uint)(*(int*)(unchecked((nint)a + 24))))
            {
                d = (ushort*)(*(int*)b);
            }
            else
            {
                d = (ushort*)b;
            }

            *(short*)(unchecked((int)(f * 2u) + (nint)d)) = 0;
        }

        return a;
    }

    /// <summary>
    /// Frees a subtree for this list type in the same way as cfr. Here the stop flag is the byte at
    /// offset 21, and the node that holds it is not deleted.
    /// </summary>
    internal static unsafe void cgf(std.cd* a, std.mg._Node* _Rootnode)
    {
        std.mg._Node* b = _Rootnode;
        if (*(sbyte*)(unchecked((nint)_Rootnode + 21)) == 0)
        {
            do
            {
                cgf(a, (std.mg._Node*)(*(int*)(unchecked((nint)b + 8))));
                b = (std.mg._Node*)(*(int*)b);
                delete((void*)_Rootnode);
                _Rootnode = b;
            }
            while (*(sbyte*)(unchecked((nint)b + 21)) == 0);
        }
    }

    internal static unsafe uint cgi(std.mx* a)
    {
        return 536870911u;
    }

    internal static unsafe void cgk(std.nx* a, std.mg._Node* _Ptr)
    {
    }

    internal static unsafe uint cgm(std.kb* a)
    {
        return 2147483646u;
    }

    internal static unsafe uint cgo(pelnelix.dp* a)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Writes n characters with no prefix through the five-argument overload, so width padding and
    /// the width reset still apply.
    /// </summary>
    internal static unsafe void cgp(pelnelix.detail.TraceStream* os, sbyte* str, uint n)
    {
        cgp(os, null, 0u, str, n);
    }

    /// <summary>
    /// Reinterprets the pointer as the other string view type without converting the data. The
    /// sibling functions below do the same for each pair of types.
    /// </summary>
    internal static unsafe e.oo* cgq(e.ah* str)
    {
        return (e.oo*)str;
    }

    internal static unsafe e.op* cgr(e.ai* str)
    {
        return (e.op*)str;
    }

    internal static unsafe e.oq* cgs(e.aj* str)
    {
        return (e.oq*)str;
    }

    internal static unsafe e.ot* cgt(e.ak* str)
    {
        return (e.ot*)str;
    }

    internal static unsafe e.ou* cgu(e.am* str)
    {
        return (e.ou*)str;
    }

    internal static unsafe e.ov* cgv(e.an* str)
    {
        return (e.ov*)str;
    }

    internal static unsafe e.ow* cgw(e.ao* str)
    {
        return (e.ow*)str;
    }

    internal static unsafe e.ox* cgx(e.ap* str)
    {
        return (e.ox*)str;
    }

    internal static unsafe e.oy* cgy(e.aq* str)
    {
        return (e.oy*)str;
    }

    internal static unsafe e.oz* cgz(e.ar* str)
    {
        return (e.oz*)str;
    }

    internal static unsafe e.pa* cha(e.at* str)
    {
        return (e.pa*)str;
    }

    internal static unsafe e.pb* chb(e.au* str)
    {
        return (e.pb*)str;
    }

    internal static unsafe e.pc* chc(e.av* str)
    {
        return (e.pc*)str;
    }

    internal static unsafe e.pd* chd(e.aw* str)
    {
        return (e.pd*)str;
    }

    internal static unsafe e.pe* che(e.ax* str)
    {
        return (e.pe*)str;
    }

    internal static unsafe e.pg* chf(e.ay* str)
    {
        return (e.pg*)str;
    }

    internal static unsafe e.ph* chg(e.az* str)
    {
        return (e.ph*)str;
    }

    internal static unsafe e.pi* chh(e.ba* str)
    {
        return (e.pi*)str;
    }

    /// <summary>
    /// Only the tag word at offset 0 is cleared; the payload at offset 8 is left as it was.
    /// </summary>
    internal static unsafe void chl(pelnelix.types.variant_t* a, pelnelix.types.empty_t* value)
    {
        *(int*)a = 0;
    }

    /// <summary>
    /// Hands the variant to cio together with the visitor; cio receives them in the opposite order.
    /// </summary>
    internal static unsafe void chm(pelnelix.types.variant_t* a, pelnelix.types.variant_t.init_variant_visitor* visitor)
    {
        cio(visitor, a);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool chn([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
bool value)
    {
        return value;
    }

    /// <summary>
    /// Gets the length with dfc and the character pointer with dfb, then writes them with no prefix
    /// through cgp, so width padding applies. Returns the stream for chained writes.
    /// </summary>
    internal static unsafe pelnelix.detail.TraceStream* chp(pelnelix.detail.TraceStream* os, std.dc* str)
    {
        sbyte* a;
        uint b = dfc(str);
        a = dfb(str);
        cgp(os, null, 0u, a, b);
        return os;
    }

    /// <summary>
    /// Copies `from` into `a`. When from's first word is zero, `a` is only cleared through bou, and
    /// only if `a` is non-empty. Otherwise cih receives from's first two words and an allocator:
    /// `alloc` when its first word is non-zero, else the allocator embedded at offset 8 of `from`,
    /// the same spot cig returns.
    /// </summary>
    internal static unsafe void chr(pelnelix.hv* a, pelnelix.dx* from, pelnelix.dv* alloc)
    {
        pelnelix.dv* b;
        uint c = (uint)(*(int*)from);
        int d;
        if (c == 0u)
        {
            d = 0;
        }
        else
        {
            d = 1;
        }

        if ((byte)d == 0)
        {
            int f;
            if (*(int*)a == 0)
            {
                f = 0;
            }
            else
            {
                f = 1;
            }

            if ((byte)f != 0)
            {
                bou((pelnelix.dx*)a);
            }
        }
        else
        {
            if ((byte)(*(int*)alloc == 0 ? 1 : 0) == 0)
            {
                b = alloc;
            }
            else
            {
                b = (pelnelix.dv*)(unchecked((nint)from + 8));
            }

            cih(a, c, *(int*)(unchecked((nint)from + 4)), b);
        }
    }

    /// <summary>
    /// Builds a default bidirectional tag so that the matching ckf overload is chosen.
    /// </summary>
    internal static unsafe void chs(std.cg.iterator _First, std.cg.iterator _Last, uint* _Off)
    {
        std.bidirectional_iterator_tag a;
        ckf(_First, _Last, _Off, a);
    }

    /// <summary>
    /// Returns the pointer whose pointed-to value is larger, comparing the values as unsigned. On a
    /// tie it returns b: with *a = 5 and *b = 5 the result is b.
    /// </summary>
    internal static unsafe uint* cht(uint* a, uint* b)
    {
        uint* c;
        if ((uint)(*(int*)b) < (uint)(*(int*)a))
        {
            c = a;
        }
        else
        {
            c = b;
        }

        return c;
    }

    /// <summary>
    /// Forwards the begin/end range and the output pointer to ckg and returns what ckg returns.
    /// </summary>
    internal static unsafe updater.FileInfo* chu(updater.FileInfo* begin, updater.FileInfo* end, updater.FileInfo* @out)
    {
        return ckg(begin, end, @out);
    }

    /// <summary>
    /// Passes the range to ckh.
    /// </summary>
    internal static unsafe void chv(updater.FileInfo* begin, updater.FileInfo* end)
    {
        ckh(begin, end);
    }

    internal static unsafe void chw(std.mg._Node** _Ptr)
    {
    }

    /// <summary>
    /// Swaps two bytes; when both pointers are the same the swap is skipped.
    /// </summary>
    internal static unsafe void chx(sbyte* _Left, sbyte* _Right)
    {
        if (unchecked((nint)_Left != (nint)_Right))
        {
            sbyte a = *_Left;
            *_Left = *_Right;
            *_Right = a;
        }
    }

    internal static unsafe void chy(std.mh._Node** _Ptr)
    {
    }

    internal static unsafe void cia(std.mh._Node* _Ptr)
    {
    }

    /// <summary>
    /// Copies _Count wide characters, so _Count &lt;&lt; 1 bytes. memmove keeps overlapping source
    /// and destination correct.
    /// </summary>
    internal static unsafe ushort* cib(ushort* _First1, uint _Size, ushort* _First2, uint _Count)
    {
        memmove((void*)_First1, (void*)_First2, _Count << 1);
        return _First1;
    }

    internal static unsafe void cid(std.mg._Node* _Ptr)
    {
    }

    /// <summary>
    /// The first word of the descriptor holder is returned as a raw object pointer.
    /// </summary>
    internal static unsafe void* cie(pelnelix.dx* a)
    {
        return (void*)(*(int*)a);
    }

    /// <summary>
    /// The word at offset 4 holds the descriptor pointer.
    /// </summary>
    internal static unsafe pelnelix.SerObjDescriptor* cif(pelnelix.dx* a)
    {
        return (pelnelix.SerObjDescriptor*)(*(int*)(unchecked((nint)a + 4)));
    }

    /// <summary>
    /// Address of the allocator embedded at offset 8; chr falls back to this allocator when the one
    /// passed in is empty.
    /// </summary>
    internal static unsafe pelnelix.dv* cig(pelnelix.dx* a)
    {
        return (pelnelix.dv*)(unchecked((nint)a + 8));
    }

    internal static unsafe int cii(pelnelix.IServiceLocator* sl, pelnelix.kv** @out)
    {
        int a = ckj(sl, @out);
        if ((byte)((a & int.MinValue) == 0 ? 1 : 0) != 0)
        {
            return 0;
        }

        *(int*)@out = 0;
        return a;
    }

    /// <summary>
    /// Wraps the element pointer in a one-word object.
    /// </summary>
    internal static unsafe pelnelix.vector_detail.pr* cij(pelnelix.vector_detail.pr* a, updater.FileInfo* element)
    {
        *(int*)a = (int)element;
        return a;
    }

    /// <summary>
    /// Writes an optional prefix and then n characters, padded to the width stored at offset 24.
    /// The word at offset 16 is masked with 448: a value of 64 puts the padding after the text, 256
    /// puts it between the prefix and the text, and any other value pads before everything through
    /// bmy.
    /// </summary>
    internal static unsafe void cgp(pelnelix.detail.TraceStream* os, sbyte* prefix, uint prefix_len, sbyte* str, uint n)
    {
        uint a;
        sbyte* b, c, d, f;
        uint h;
        int p;
        bool r, s;
        int t = *(int*)(unchecked((nint)os + 16)) & 448;
        s = (byte)(t == 64 ? 1 : 0) != 0;
        r = (byte)(t == 256 ? 1 : 0) != 0;
        if (!s && !r)
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        bool v = (byte)p != 0;
        h = (uint)(*(int*)(unchecked((nint)os + 24)));
        // Pad count is the width minus everything written, or zero if the text already fills it.
        // Width 10 with prefix_len 2 and n 5 gives 3.
        if (h > prefix_len + n)
        {
            a = h - prefix_len - n;
        }
        else
        {
            a = 0u;
        }

        if (v && a != 0u)
        {
            // bmy handles the padding that goes before both prefix and text.
            bmy(os, a);
        }

        if (prefix_len != 0u)
        {
            // bmt returns a destination for that many characters; when it returns null, nothing is
            // copied.
            f = bmt(os, prefix_len);
            if (f != null & prefix_len > 0u)
            {
                deq(f, prefix, prefix_len);
            }
        }

        if (r && a != 0u)
        {
            // Padding between prefix and text is written with deo, using the byte stored at offset
            // 28 of the stream.
            d = bmt(os, a);
            if (d != null)
            {
                deo(d, a, *(sbyte*)(unchecked((nint)os + 28)));
            }
        }

        c = bmt(os, n);
        if (c != null & n > 0u)
        {
            deq(c, str, n);
        }

        // When the masked value is 64, the padding goes after the text instead.
        if (s && a != 0u)
        {
            b = bmt(os, a);
            if (b != null)
            {
                deo(b, a, *(sbyte*)(unchecked((nint)os + 28)));
            }
        }

        *(int*)(unchecked((nint)os + 24)) = 0;
    }

    /// <summary>
    /// Stores the character in the first byte and returns the object; ckn does the same.
    /// </summary>
    internal static unsafe std.pt* cil(std.pt* a, sbyte _Ch)
    {
        *(sbyte*)a = _Ch;
        return a;
    }

    /// <summary>
    /// The visitor's first word points at the target variant. Each visitor method below copies the
    /// argument's value into the variant's payload at offset 8, then writes the type tag at offset
    /// 0. In each pair, the overload that takes a pointer copies just the pointer and uses the tag
    /// of the value overload plus 16384.
    /// </summary>
    internal static unsafe void ciq(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.types.null_t** t)
    {
        pelnelix.types.null_t** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (pelnelix.types.null_t**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16385;
    }

    internal static unsafe void cis(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.types.empty_t** t)
    {
        pelnelix.types.empty_t** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (pelnelix.types.empty_t**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16384;
    }

    internal static unsafe void cit(pelnelix.types.variant_t.init_variant_visitor* a, bool* t)
    {
        bool* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (bool*)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(byte*)b = *(byte*)t;
        }

        *(int*)c = 2;
    }

    internal static unsafe void ciu(pelnelix.types.variant_t.init_variant_visitor* a, bool** t)
    {
        bool** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (bool**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16386;
    }

    internal static unsafe void civ(pelnelix.types.variant_t.init_variant_visitor* a, sbyte* t)
    {
        sbyte* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (sbyte*)(unchecked((nint)c + 8));
        if (b != null)
        {
            *b = *t;
        }

        *(int*)c = 3;
    }

    internal static unsafe void ciw(pelnelix.types.variant_t.init_variant_visitor* a, sbyte** t)
    {
        sbyte** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (sbyte**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16387;
    }

    internal static unsafe void cix(pelnelix.types.variant_t.init_variant_visitor* a, short* t)
    {
        short* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (short*)(unchecked((nint)c + 8));
        if (b != null)
        {
            *b = *t;
        }

        *(int*)c = 4;
    }

    internal static unsafe void ciy(pelnelix.types.variant_t.init_variant_visitor* a, short** t)
    {
        short** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (short**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16388;
    }

    internal static unsafe void ciz(pelnelix.types.variant_t.init_variant_visitor* a, int* t)
    {
        int* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (int*)(unchecked((nint)c + 8));
        if (b != null)
        {
            *b = *t;
        }

        *(int*)c = 5;
    }

    internal static unsafe void cja(pelnelix.types.variant_t.init_variant_visitor* a, int** t)
    {
        int** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (int**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16389;
    }

    internal static unsafe void cjb(pelnelix.types.variant_t.init_variant_visitor* a, long* t)
    {
        long* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (long*)(unchecked((nint)c + 8));
        if (b != null)
        {
            *b = *t;
        }

        *(int*)c = 6;
    }

    internal static unsafe void cjc(pelnelix.types.variant_t.init_variant_visitor* a, long** t)
    {
        long** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (long**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16390;
    }

    internal static unsafe void cjd(pelnelix.types.variant_t.init_variant_visitor* a, byte* t)
    {
        byte* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (byte*)(unchecked((nint)c + 8));
        if (b != null)
        {
            *b = *t;
        }

        *(int*)c = 7;
    }

    internal static unsafe void cje(pelnelix.types.variant_t.init_variant_visitor* a, byte** t)
    {
        byte** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (byte**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16391;
    }

    internal static unsafe void cjf(pelnelix.types.variant_t.init_variant_visitor* a, ushort* t)
    {
        ushort* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (ushort*)(unchecked((nint)c + 8));
        if (b != null)
        {
            *b = *t;
        }

        *(int*)c = 8;
    }

    internal static unsafe void cjg(pelnelix.types.variant_t.init_variant_visitor* a, ushort** t)
    {
        ushort** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (ushort**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16392;
    }

    internal static unsafe void cjh(pelnelix.types.variant_t.init_variant_visitor* a, uint* t)
    {
        uint* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (uint*)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 9;
    }

    internal static unsafe void cji(pelnelix.types.variant_t.init_variant_visitor* a, uint** t)
    {
        uint** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (uint**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16393;
    }

    /// <summary>
    /// The 64-bit value is copied as a long so that all eight bytes reach the payload.
    /// </summary>
    internal static unsafe void cjj(pelnelix.types.variant_t.init_variant_visitor* a, ulong* t)
    {
        ulong* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (ulong*)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(long*)b = *(long*)t;
        }

        *(int*)c = 10;
    }

    internal static unsafe void cjk(pelnelix.types.variant_t.init_variant_visitor* a, ulong** t)
    {
        ulong** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (ulong**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16394;
    }

    internal static unsafe void cjl(pelnelix.types.variant_t.init_variant_visitor* a, double* t)
    {
        double* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (double*)(unchecked((nint)c + 8));
        if (b != null)
        {
            *b = *t;
        }

        *(int*)c = 11;
    }

    internal static unsafe void cjm(pelnelix.types.variant_t.init_variant_visitor* a, double** t)
    {
        double** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (double**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16395;
    }

    internal static unsafe void cjo(pelnelix.types.variant_t.init_variant_visitor* a, datetime_t** t)
    {
        datetime_t** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (datetime_t**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16396;
    }

    /// <summary>
    /// Delegates to cnd with the variant address taken from the visitor, rather than copying the
    /// value inline.
    /// </summary>
    internal static unsafe void cjp(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.types.hk* t)
    {
        cnd(*(int*)a, t);
    }

    internal static unsafe void cjq(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.types.hk** t)
    {
        pelnelix.types.hk** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (pelnelix.types.hk**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16398;
    }

    /// <summary>
    /// Delegates to cnf with the variant address taken from the visitor.
    /// </summary>
    internal static unsafe void cjr(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.types.dn* t)
    {
        cnf(*(int*)a, t);
    }

    internal static unsafe void cjs(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.types.dn** t)
    {
        pelnelix.types.dn** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (pelnelix.types.dn**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16399;
    }

    internal static unsafe void cju(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.hh** t)
    {
        pelnelix.hh** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (pelnelix.hh**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16397;
    }

    /// <summary>
    /// Constructs the value in place at offset 8 through cob. If cob throws, f stays false and the
    /// finally block runs the two-argument delete on that storage before the exception continues.
    /// Because the tag is written only after a successful construction, a failed attempt never
    /// leaves this tag set.
    /// </summary>
    internal static unsafe void cjv(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.types.hp* t)
    {
        void* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (void*)(unchecked((nint)c + 8));
        pelnelix.types.hp* d = (pelnelix.types.hp*)b;
        bool f = false;
        try
        {
            if (b == null)
            {
                f = true;
            }
            else
            {
                cob((pelnelix.types.hp*)b, t);
                f = true;
            }
        }
        finally
        {
            if (!f)
            {
                delete((void*)d, b);
            }
        }

        *(int*)c = 4103;
    }

    internal static unsafe void cjw(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.types.hp** t)
    {
        pelnelix.types.hp** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (pelnelix.types.hp**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 20487;
    }

    internal static unsafe void cjy(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.types.hs** t)
    {
        pelnelix.types.hs** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (pelnelix.types.hs**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16400;
    }

    /// <summary>
    /// Constructs the value in place through buw and follows the same cleanup rule as cjv if buw
    /// throws. The tag is written only when construction completes.
    /// </summary>
    internal static unsafe void cjz(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.hv* t)
    {
        void* b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (void*)(unchecked((nint)c + 8));
        pelnelix.hv* d = (pelnelix.hv*)b;
        bool f = false;
        try
        {
            if (b == null)
            {
                f = true;
            }
            else
            {
                buw((pelnelix.hv*)b, t);
                f = true;
            }
        }
        finally
        {
            if (!f)
            {
                delete((void*)d, b);
            }
        }

        *(int*)c = 17;
    }

    internal static unsafe void cka(pelnelix.types.variant_t.init_variant_visitor* a, pelnelix.hv** t)
    {
        pelnelix.hv** b;
        pelnelix.types.variant_t* c = (pelnelix.types.variant_t*)(*(int*)a);
        b = (pelnelix.hv**)(unchecked((nint)c + 8));
        if (b != null)
        {
            *(int*)b = *(int*)t;
        }

        *(int*)c = 16401;
    }

    /// <summary>
    /// Returns a default tag value, used to pick the tagged cib overload.
    /// </summary>
    internal static std._Secure_char_traits_tag ckd()
    {
        std._Secure_char_traits_tag a;
        return a;
    }

    /// <summary>
    /// Returns the tag pointer it was given; the iterator is not read.
    /// </summary>
    internal static unsafe std.bidirectional_iterator_tag* cke(std.bidirectional_iterator_tag* a, std.cg.iterator* b)
    {
        return a;
    }

    /// <summary>
    /// Tagged form of cib: it copies _Count wide characters with memmove and returns the
    /// destination.
    /// </summary>
    internal static unsafe ushort* cib(ushort* _First1, uint _Size, ushort* _First2, uint _Count, std._Secure_char_traits_tag __unnamed004)
    {
        memmove((void*)_First1, (void*)_First2, _Count << 1);
        return _First1;
    }

    internal static unsafe std.pt* ckn(std.pt* a, sbyte _Ch)
    {
        *(sbyte*)a = _Ch;
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ckp(pelnelix.types.lb* a, uint n)
    {
        int b;
        if ((uint)(*(int*)(unchecked((nint)a + 8)) - *(int*)(unchecked((nint)a + 4))) < n * 112u)
        {
            b = 0;
        }
        else
        {
            b = 1;
        }

        return (byte)b != 0;
    }

    /// <summary>
    /// Moves the iterator through cbf, using the const layout it shares, and returns it.
    /// </summary>
    internal static unsafe std.cg.iterator* ckq(std.cg.iterator* a)
    {
        cbf((std.cg.const_iterator*)a);
        return a;
    }

    /// <summary>
    /// The four functions that follow return the payload address at offset 8, typed for each
    /// reader; they all refer to the same bytes.
    /// </summary>
    internal static unsafe pelnelix.types.null_t* cks(pelnelix.types.variant_t* a)
    {
        return (pelnelix.types.null_t*)(unchecked((nint)a + 8));
    }

    internal static unsafe pelnelix.types.null_t** ckt(pelnelix.types.variant_t* a)
    {
        return (pelnelix.types.null_t**)(unchecked((nint)a + 8));
    }

    internal static unsafe pelnelix.types.empty_t* cku(pelnelix.types.variant_t* a)
    {
        return (pelnelix.types.empty_t*)(unchecked((nint)a + 8));
    }

    internal static unsafe pelnelix.types.empty_t** ckv(pelnelix.types.variant_t* a)
    {
        return (pelnelix.types.empty_t**)(unchecked((nint)a + 8));
    }
}
