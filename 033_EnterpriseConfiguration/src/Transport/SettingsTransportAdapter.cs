using System;

using Enterprise.Common;

namespace Enterprise.Configuration.Transport {
    /// <summary>
    /// Implementation of <see cref="ISettingsComTransport"/> that delegates its calls 
    /// to another instance of the <see cref="ISettingsTransport"/>.
    /// </summary>
    public sealed class SettingsTransportAdapter : ISettingsComTransport {
        private readonly ISettingsTransport _adapted;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsTransportAdapter"/> 
        /// class with the provided <see cref="ISettingsTransport"/> object.
        /// </summary>
        /// <param name="adapted"><see cref="ISettingsTransport"/> object to forward all the calls to.</param>
        public SettingsTransportAdapter(ISettingsTransport adapted) {
            _adapted = Guard.GetNotNull(adapted, "adapted");
        }

        /// <summary>
        /// Only the type name is checked; serializedSettings is passed through as given.
        /// </summary>
        string ISettingsComTransport.GetSerializedSettings(string settingsTypeName) {
            Guard.CheckNotNull(settingsTypeName, "settingsTypeName");

            return _adapted.GetSerializedSettings(GetSettingsType(settingsTypeName));
        }

        void ISettingsComTransport.SetSerializedSettings(string settingsTypeName, string serializedSettings) {
            Guard.CheckNotNull(settingsTypeName, "settingsTypeName");

            _adapted.SetSerializedSettings(GetSettingsType(settingsTypeName), serializedSettings);
        }

        /// <summary>
        /// Type.GetType returns null instead of throwing for an unknown name, so null is turned
        /// into a NotSupportedException that carries the name. A name that is not
        /// assembly-qualified resolves only against the calling assembly and mscorlib.
        /// </summary>
        private static Type GetSettingsType(string settingsTypeName) {
            return Guard.GetNotNull(
                Type.GetType(settingsTypeName),
                () => new NotSupportedException("Could not load Type for specified string: " + settingsTypeName));
        }
    }
}
