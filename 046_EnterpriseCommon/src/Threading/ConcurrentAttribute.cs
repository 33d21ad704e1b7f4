namespace Enterprise.Common.Threading
{
    using System;

    /// <summary>
    /// Marks class and interfaces as concurrent access valid, i.e.
    /// all methods are thread safe.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class ConcurrentAttribute : Attribute
    {
    }
}
