// Stand-in for the statistics server's type library (namespace Statistics): the structures the
// server and its callers exchange (file times, request periods, the rows the data access layer
// stores and selects).
using System.Runtime.InteropServices;

namespace Statistics
{
    [StructLayout(LayoutKind.Sequential)]
    public struct _FILETIME
    {
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }

    /// <summary>
    /// A requested period: UTC file times of its ends and the length of one step, all in 100 ns units.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PeriodInfo
    {
        public ulong timeFrom;
        public ulong timeTo;
        public ulong quantum;
    }

    public struct IntField
    {
        public string Name;
        public int Value;
    }

    public struct StringField
    {
        public string Name;
        public string Value;
    }

    public struct Int64Field
    {
        public string Name;
        public long Value;
    }

    public struct Fields
    {
        public IntField[] IntFields;
        public StringField[] StringFields;
        public Int64Field[] Int64Fields;
    }

    public struct Entry
    {
        public ulong id;
        public _FILETIME Time;
        public Fields Fields;
    }
}
