// Stand-in for Enterprise.Pelnelix.Interop.Managed.HeapPelnelixAllocatorFactory (C++/CLI, 035):
// the real factory hands the native engine a heap allocator. No native engine runs here (the
// antispam engine stand-in is managed and allocates nothing natively), so there is no native
// allocator factory to give: the pointer is null.
using System;
using Enterprise.Pelnelix.Interfaces;

namespace Enterprise.Pelnelix.Interop.Managed
{
    public class HeapPelnelixAllocatorFactory : IPelnelixAllocatorFactory
    {
        public IntPtr GetNativeAllocatorFactory()
        {
            return IntPtr.Zero;
        }
    }
}
