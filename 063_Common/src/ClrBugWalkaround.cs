using System.Runtime.CompilerServices;

namespace Common
{
    /// <summary>
    /// Works around the CLR 2.0 order of static constructor calls: a program calls DoWalkaround
    /// for a type before building its containers, so that the type and its assembly are loaded and
    /// initialized first.
    /// </summary>
    public static class ClrBugWalkaround
    {
        public static void DoWalkaround<T>()
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        }
    }
}
