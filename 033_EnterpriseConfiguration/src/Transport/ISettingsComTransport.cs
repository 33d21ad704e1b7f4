using System.Runtime.InteropServices;
using System.ServiceModel;

using Enterprise.Common;

namespace Enterprise.Configuration.Transport {
    /// <summary>
    /// Represents a communication interface between the servers and clients.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ServiceContract]
    [Guid("FA82138F-FECB-489B-89EE-183C8B01C61D")]
    [ComVisible(true)]
    public interface ISettingsComTransport {
        /// <summary>Gets xml with specified tyep of subset from subset service.</summary>
        /// <returns>Xml with the serialized subset</returns>
        /// <exception cref="System.ServiceModel.FaultException{T}">
        /// <para>There was an exception executing SQL statement and the given exception is described, otherwise - only details are specified</para>
        /// <para>See the documentation for the <see cref="Common.SqlErrorDescription"/> type for the description of the exception caused by database execution error</para>
        /// </exception>
        /// <exception cref="System.ServiceModel.CommunicationException">Communication problem between client and server</exception>
        [OperationContract]
        [FaultContract(typeof(SqlErrorDescription))]        
        [return: SensitiveInformation]
        string GetSerializedSettings(string settingsTypeName);

        /// <summary>Saves the xml with the specified type of subset into subset service</summary>
        /// <param name="settingsTypeName">Type of subset that corresponds to serializedSettings</param>
        /// <param name="serializedSettings">Xml content corresponding to settingsType with all parameters inside</param>
        /// <exception cref="System.ServiceModel.FaultException{T}">
        /// <para>There was an exception executing SQL statement and the given exception is described, otherwise - only details are specified</para>
        /// <para>See the documentation for the <see cref="Common.SqlErrorDescription"/> type for the description of the exception caused by database execution error</para>
        /// </exception>
        /// <exception cref="System.ServiceModel.CommunicationException">Communication problem between client and server</exception>
        [OperationContract]
        [FaultContract(typeof(SqlErrorDescription))]
        void SetSerializedSettings(string settingsTypeName, [SensitiveInformation] string serializedSettings);
    }
}
