/*
 * Supplies a native allocator factory as a pointer-sized integer handle.
 */
namespace Enterprise.Pelnelix.Interfaces
{
    public interface IPelnelixAllocatorFactory
    {
        nint GetNativeAllocatorFactory();
    }
}
