using System;
using Enterprise.Common.Patterns;

namespace Enterprise.Configuration.Loader
{
    /// <summary>
    /// Supplies a subset object for a subset interface type.
    /// </summary>
    public interface ISubsetsProvider : IHandler<Type, object>
    {
    }
}
