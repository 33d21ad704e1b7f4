namespace Enterprise.Configuration.Storage {
    using System;
    using System.Reflection;

    using Microsoft.Win32;

    /// <summary>
    /// Load passes the value through valueLoadedContinuation and does not return it, so callers
    /// must not assume the value is applied when Load returns.
    /// </summary>
    internal interface IRegistryValueStorage {
        /// <summary>Stores value</summary>
        /// <param name="key">Registry key where value should be stored into</param>
        /// <param name="name">Name of the value that would be displayed in registry under key</param>
        /// <param name="value">The value to persist</param>
        void Store(object value, RegistryKey key, string name);

        /// <summary>
        /// Loads the value and applies it into the property
        /// </summary>
        /// <param name="key">Registry key where value should be stored into</param>
        /// <param name="name">Name of the value that should be loaded from registry under key</param>
        /// <param name="propertyInfo">Descriptor of settings holder's property which value is restored</param>
        /// <param name="valueLoadedContinuation">The continuation to invoke on value when a continuation execution is possible</param>
        /// <exception cref="ArgumentException"><para>The property type is not supported</para></exception>
        void Load(RegistryKey key, string name, PropertyInfo propertyInfo, Action<object> valueLoadedContinuation);
    }
}
