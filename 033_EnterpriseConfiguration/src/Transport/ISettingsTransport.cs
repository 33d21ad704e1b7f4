using System;

using Enterprise.Common;

namespace Enterprise.Configuration.Transport {
    /// <summary>
    /// Represents an object that can perform transfer operations between the configuration service and the configuration stores.
    /// This service providers COM-Invisible typed interface over <see cref="ISettingsComTransport"/>.
    /// </summary>
    public interface ISettingsTransport {
        /// <summary>Gets xml with specified tyep of subset from subset service.</summary>
        /// <param name="settingsType">Type of the subset to retrieve</param>
        /// <returns>Xml with the serialized subset</returns>
        /// <exception cref="System.ServiceModel.FaultException{T}">
        /// <para>There was an exception executing SQL statement and the given exception is described, otherwise - only details are specified</para>
        /// <para>See the documentation for the <see cref="SqlErrorDescription"/> type for the description of the exception caused by database execution error</para>
        /// </exception>
        /// <exception cref="System.ServiceModel.CommunicationException">Communication problem between client and server</exception>
        [return: SensitiveInformation]
        string GetSerializedSettings(Type settingsType);

        /// <summary>Saves the xml with the specified type of subset into subset service</summary>
        /// <param name="settingsType">Type of subset that corresponds to serializedSettings</param>
        /// <param name="serializedSettings">Xml content corresponding to settingsType with all parameters inside</param>
        /// <exception cref="System.ServiceModel.FaultException{T}">
        /// <para>There was an exception executing SQL statement and the given exception is described, otherwise - only details are specified</para>
        /// <para>See the documentation for the <see cref="SqlErrorDescription"/> type for the description of the exception caused by database execution error</para>
        /// </exception>
        /// <exception cref="System.ServiceModel.CommunicationException">Communication problem with subset service</exception>
        void SetSerializedSettings(Type settingsType, [SensitiveInformation] string serializedSettings);        
    }
}
