/*
 * Acquires a session that exposes the guarded resource of type T.
 */
namespace Enterprise.Common.Threading
{
    public interface IGuardedResource<T>
    {
        IResourceSession<T> Aquire();
    }
}
