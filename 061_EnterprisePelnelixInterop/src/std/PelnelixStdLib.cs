/*
 * Declares fixed-size native layouts whose special-name members forward copy, assign and destroy
 * work to Module1 helpers: Block28 to chl and chm, CopyHandle to AssignBg, and Element to bdx. The
 * two allocator structs have empty assignment members, so assigning one changes nothing.
 * _detail_class exposes two static strings, one taken from dummy_struct and one null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std
{
    /// <summary>
    /// Size = 28 reserves 28 bytes even though no fields are declared.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    [UnsafeValueType]
    internal struct Block28
    {
        [SpecialName]
        public unsafe static void CopyBlock28(Block28* self, Block28* other)
        {
            Module1.chl(self, other);
        }

        [SpecialName]
        public unsafe static void DestroyBlock28(Block28* self)
        {
            Module1.chm(self);
        }
    }
}
namespace std
{
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    internal struct CopyHandle
    {
        [SpecialName]
        public unsafe static void CopyHandleValue(CopyHandle* self, CopyHandle* other)
        {
            Module1.AssignBg(self, other);
        }
    }
}
namespace msclr
{
    internal struct _detail_class
    {
        /// <summary>
        /// Reading dummy_struct.dummy_string here runs dummy_struct's static initializer first, so
        /// _safe_true receives that value rather than null.
        /// </summary>
        public static string _safe_true = _detail_class.dummy_struct.dummy_string;

        public static string _safe_false = null;

        public struct dummy_struct
        {
            public static readonly string dummy_string = "";
        }
    }
}
namespace Native.types
{
    /// <summary>
    /// Size = 32 reserves 32 bytes; destruction is forwarded to bdx.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    [UnsafeValueType]
    internal struct Element
    {
        [SpecialName]
        public unsafe static void DestroyDispatch(Element* self)
        {
            Module1.bdx(self);
        }
    }
}
namespace std
{
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    internal struct ElementAllocator
    {
        [SpecialName]
        public unsafe static void AssignTrivialCopy(ElementAllocator* self, ElementAllocator* other)
        {
        }
    }
}
namespace std
{
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    internal struct PointerAllocator
    {
        [SpecialName]
        public unsafe static void AssignTrivialMove(PointerAllocator* self, PointerAllocator* other)
        {
        }
    }
}
