using System;
using Microsoft.Win32;

namespace Enterprise.Configuration.Storage
{
    /// <summary>
    /// Exposes services for serializing and deserializing registry values of type string.
    /// </summary>
    internal sealed class StringRegistryValueCodec : RegistryValueStorage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:StringRegistryValueCodec"/> class.
        /// </summary>
        public StringRegistryValueCodec() : base(RegistryValueKind.String)
        {
        }
    }
}
