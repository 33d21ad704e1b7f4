/*
 * Base for values persisted as named registry values of a fixed RegistryValueKind. Store writes
 * the encoded value under the name. Load reads it back only if the name exists, decodes it with
 * access to the target property, and hands the result to a continuation. Subclasses override
 * Encode and Decode; both default to passing values through.
 */
namespace Enterprise.Configuration.Storage
{
    using System;
    using System.Linq;
    using System.Reflection;

    using Enterprise.Common;

    using Microsoft.Win32;

    internal abstract class RegistryValueStorage : IRegistryValueStorage
    {
        private readonly RegistryValueKind _valueKind;

        protected RegistryValueStorage(RegistryValueKind valueKind)
        {
            _valueKind = valueKind;
        }

        public void Store(object value, RegistryKey key, string name)
        {
            Guard.CheckNotNull(key, "key");
            Guard.CheckNotNull(name, "name");

            // The kind chosen in the constructor is used for every write, so Encode must return a
            // value that fits it; the boolean subclass, for example, returns an int for DWord.
            key.SetValue(name, Encode(value), _valueKind);
        }

        public void Load(RegistryKey key, string name, PropertyInfo propertyInfo, Action<object> valueLoadedContinuation)
        {
            Guard.CheckNotNull(key, "key");
            Guard.CheckNotNull(name, "name");
            Guard.CheckNotNull(propertyInfo, "propertyInfo");
            Guard.CheckNotNull(valueLoadedContinuation, "valueLoadedContinuation");

            // A missing value never invokes the continuation, so the caller's property keeps
            // whatever value it already had.
            if (ValuePresentInStore(key, name))
            {
                valueLoadedContinuation(Decode(key.GetValue(name), propertyInfo));
            }
        }

        protected virtual object Encode(object value)
        {
            return value;
        }

        protected virtual object Decode(object storedValue, PropertyInfo propertyInfo)
        {
            return storedValue;
        }

        private static bool ValuePresentInStore(RegistryKey key, string name)
        {
            // Looks the name up among the key's value names, rather than reading the value and
            // checking it for null.
            return key.GetValueNames().Contains(name);
        }
    }
}
