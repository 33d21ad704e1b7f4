using System;
using Enterprise.Common;

namespace Enterprise.Configuration.Transport {
    /// <summary>
    /// Implementation of <see cref="ISettingsTransport"/> that delegates its 
    /// calls to another instance of the <see cref="ISettingsComTransport"/>.
    /// </summary>
    public sealed class SettingsComTransportAdapter : ISettingsTransport {
        private readonly ISettingsComTransport _adapted;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsComTransportAdapter"/> class with the provided <see cref="ISettingsComTransport"/> object.
        /// </summary>
        /// <param name="adapted"><see cref="ISettingsComTransport"/> object to forward all the calls to.</param>
        public SettingsComTransportAdapter(ISettingsComTransport adapted) {
            _adapted = Guard.GetNotNull(adapted, "adapted");
        }

        /// <summary>
        /// Uses the assembly-qualified name as the wire key, so the receiving side can resolve it
        /// with Type.GetType only if the same assembly can be loaded there.
        /// </summary>
        string ISettingsTransport.GetSerializedSettings(Type settingsType) {
            // The type is checked here because GetSettingsTypeName would otherwise throw a
            // NullReferenceException on it.
            Guard.CheckNotNull(settingsType, "settingsType");

            return _adapted.GetSerializedSettings(GetSettingsTypeName(settingsType));
        }

        void ISettingsTransport.SetSerializedSettings(Type settingsType, string serializedSettings) {
            Guard.CheckNotNull(settingsType, "settingsType");

            // serializedSettings goes through unchecked; any null handling is up to the adapted
            // transport.
            _adapted.SetSerializedSettings(GetSettingsTypeName(settingsType), serializedSettings);
        }

        private static string GetSettingsTypeName(Type settingsType) {
            return settingsType.AssemblyQualifiedName;
        }
    }
}
