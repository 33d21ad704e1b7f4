/*
 * COM-visible name and value pair for one filter option, with Name marshalled as BSTR. ToString
 * yields {N: 5}.
 */
using System.Runtime.InteropServices;

namespace Scanning.Antispam.Engine
{
    [ComVisible(true)]
    public struct FilterOption
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;

        public int Value;

        public override string ToString()
        {
            return string.Format("{{{0}: {1}}}", Name, Value);
        }
    }
}
