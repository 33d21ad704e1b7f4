/*
 * Registry storage for booleans kept as DWORD values. false is written as 0 and true as 1.
 */
namespace Enterprise.Configuration.Storage
{
    using System;
    using System.Reflection;

    using Microsoft.Win32;

    internal sealed class BooleanRegistryValueStorage : RegistryValueStorage
    {
        public BooleanRegistryValueStorage()
            : base(RegistryValueKind.DWord)
        { }

        protected override object Decode(object storedValue, PropertyInfo propertyInfo)
        {
            // Any positive stored number reads back as true; zero and negative numbers read as
            // false.
            return (int)storedValue > 0;
        }

        protected override object Encode(object value)
        {
            const bool trueValue = true;
            bool enabled = (bool)value;
            if (!enabled)
            {
                return 0;
            }
            if (enabled == trueValue)
            {
                return 1;
            }
            throw new NotSupportedException();
        }
    }
}
