using System;

namespace IoC
{
    /// <summary>
    /// Marks a constructor parameter that the container fills with a shared factory object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class FactoryAttribute : Attribute
    {
    }
}
