using System;

namespace Enterprise.Configuration
{
    /// <summary>
    /// Marks a parameter that is not wired by the container but supplied by the caller; the optional
    /// name tells the operation it belongs to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class ImplicitAttribute : Attribute
    {
        public ImplicitAttribute()
        {
        }

        public ImplicitAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
