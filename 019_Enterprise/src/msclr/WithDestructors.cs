/*
 * Declares value types without instance fields that act as typed handles for native storage. Each
 * one exposes a static AssignFrom that hands raw target and source pointers to its own Module1
 * routine. Logger and Tr1BufferValue also expose Destroy and fix their byte size through
 * StructLayout. _detail_class keeps a pair of strings that differ only in being null or not.
 */
namespace msclr
{
    internal struct _detail_class
    {
        /// <summary>
        /// Reading dummy_string here runs dummy_struct's static initializer first, so _safe_true is
        /// never null while _safe_false is.
        /// </summary>
        public static string _safe_true = dummy_struct.dummy_string;
        public static string _safe_false = null;

        public struct dummy_struct
        {
            public static readonly string dummy_string = "";
        }
    }
}

namespace std
{
    internal struct NativeValueOne
    {
        public static unsafe void AssignFrom(NativeValueOne* target, NativeValueOne* source)
        {
            // Neither pointer is checked, so both reach pl exactly as passed, and the other
            // AssignFrom methods below follow the same shape.
            Module1.pl(target, source);
        }
    }

    internal struct NativeValueTwo
    {
        public static unsafe void AssignFrom(NativeValueTwo* target, NativeValueTwo* source)
        {
            Module1.pr(target, source);
        }
    }

    internal struct NativeValueThree
    {
        public static unsafe void AssignFrom(NativeValueThree* target, NativeValueThree* source)
        {
            Module1.pw(target, source);
        }
    }

    internal struct NativeValueFour
    {
        public static unsafe void AssignFrom(NativeValueFour* target, NativeValueFour* source)
        {
            Module1.aac(target, source);
        }
    }

    internal struct NativeValueFive
    {
        public static unsafe void AssignFrom(NativeValueFive* target, NativeValueFive* source)
        {
            Module1.abg(target, source);
        }
    }

    internal struct NativeValueSix
    {
        public static unsafe void AssignFrom(NativeValueSix* target, NativeValueSix* source)
        {
            Module1.ws(target, source);
        }
    }

    internal struct NativeValueSeven
    {
        public static unsafe void AssignFrom(NativeValueSeven* target, NativeValueSeven* source)
        {
            Module1.xb(target, source);
        }
    }
}

namespace e
{
    /// <summary>
    /// Size = 8 gives this struct eight bytes although it declares no fields, so a Logger*
    /// addresses a block of that size.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct Logger
    {
        public static unsafe void AssignFrom(Logger* target, Logger* source)
        {
            Module1.vy(target, source);
        }

        public static unsafe void Destroy(Logger* target)
        {
            Module1.wa(target);
        }
    }
}

namespace std
{
    namespace Extended
    {
        /// <summary>
        /// Likewise, Size = 24 reserves twenty-four bytes for the value behind a Tr1BufferValue*.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        internal struct Tr1BufferValue
        {
            public static unsafe void AssignFrom(Tr1BufferValue* target, Tr1BufferValue* source)
            {
                Module1.wh(target, source);
            }

            public static unsafe void Destroy(Tr1BufferValue* target)
            {
                Module1.wi(target);
            }
        }
    }
}
