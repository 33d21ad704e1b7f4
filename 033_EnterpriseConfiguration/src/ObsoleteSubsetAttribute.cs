using System;

namespace Enterprise.Configuration
{
    /// <summary>
    /// Marks a settings group as obsolete. Can be applied to either classes or interfaces.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class ObsoleteSubsetAttribute : Attribute
    { }
}
