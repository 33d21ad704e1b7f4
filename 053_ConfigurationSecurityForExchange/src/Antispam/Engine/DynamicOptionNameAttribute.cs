/*
 * Attaches a name string to a property. The parameterless form leaves Name empty, the string form
 * rejects null through the guard, and Name can still be reassigned later.
 */
using System;
using Enterprise.Common;

namespace Configuration.SecurityForExchange.Antispam.Engine
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DynamicOptionNameAttribute : Attribute
    {
        #region Constructors

        public DynamicOptionNameAttribute()
        {
            Name = string.Empty;
        }

        public DynamicOptionNameAttribute(string name)
        {
            Name = Guard.GetNotNull(name, "name");
        }

        #endregion

        #region Properties

        public string Name
        {
            get;
            set;
        }

        #endregion
    }
}
