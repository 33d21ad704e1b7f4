/*
 * Managed declaration of the COM IStream interface, bound by its interface identifier, with enums
 * for the stat, commit and storage access flags passed alongside such streams.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Enterprise.Common.Interop
{
    /// <summary>
    /// Calls go through the IUnknown-based vtable by position, not by name, so the methods must
    /// stay in this order; reordering or inserting one would call the wrong native method.
    /// </summary>
    [Guid("0000000C-0000-0000-C000-000000000046"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStream
    {
        /// <summary>
        /// SizeParamIndex = 1 tells the marshaller that the buffer length is the count argument;
        /// bytesRead reports how many bytes actually arrived.
        /// </summary>
        void Read([Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] 
            Byte[] buffer, uint count, out uint bytesRead);

        /// <summary>
        /// bytesWritten, like newPosition and the CopyTo counts, is a raw pointer through which the
        /// callee writes its result.
        /// </summary>
        void Write([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] 
            Byte[] buffer, UInt32 count, IntPtr bytesWritten);
        
        void Seek(Int64 offset, uint origin, IntPtr newPosition);
        
        void SetSize(Int64 value);
        
        void CopyTo(IStream stream, Int64 count, IntPtr bytesRead, IntPtr bytesWritten);
        
        void Commit(StorageCommitConditions commitFlags);
        
        void Revert();
        
        void LockRegion(Int64 offset, Int64 count, UInt32 lockType);
        
        void UnlockRegion(Int64 offset, Int64 count, UInt32 lockType);
        
        void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG statstg, StorageStatisticalDataFlag statFlag);
        
        void Clone(out IStream stream);
    }

    public enum StorageStatisticalDataFlag : uint
    {
        Default   = 0x0000,
        NoName    = 0x0001,
        NoOpen    = 0x0002,
    }

    [Flags]
    public enum StorageCommitConditions : uint
    {
        Default                            = 0x0000,
        Overwrite                          = 0x0001,
        OnlyIfCurrent                      = 0x0002,
        DangerouslyCommitMerelyToDiskCache = 0x0004
    }
    
    /// <summary>
    /// AccessRead, Failifthere and Direct are all zero, so HasFlag reports them as present on any
    /// value.
    /// </summary>
    [Flags]
    public enum StorageAccessModes : uint
    {
        AccessRead                  = 0x00000000,
        AccessWrite                 = 0x00000001,
        AccessReadWrite             = 0x00000002,
        ShareDenyNone               = 0x00000040,
        /// <summary>
        /// Share modes overlap instead of being single bits: ShareDenyRead 0x30 is ShareExclusive
        /// 0x10 plus ShareDenyWrite 0x20, so HasFlag(ShareDenyWrite) is also true for
        /// ShareDenyRead.
        /// </summary>
        ShareDenyRead               = 0x00000030,
        ShareDenyWrite              = 0x00000020,
        ShareExclusive              = 0x00000010,
        Priority                    = 0x00040000,
        Create                      = 0x00001000,
        Convert                     = 0x00020000,
         
        Failifthere                 = 0x00000000,
        Direct                      = 0x00000000,
        Transacted                  = 0x00010000,
        Noscratch                   = 0x00100000,
        Nosnapshot                  = 0x00200000,
        Simple                      = 0x08000000,
        DirectSwmr                  = 0x00400000,
        Deleteonrelease             = 0x04000000,
    }
}
