using System;

namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// An object of the antispam engine that stands over a native object.
    /// </summary>
    public interface IKasObject
    {
        IntPtr NativeObjectPointer { get; }
    }
}
