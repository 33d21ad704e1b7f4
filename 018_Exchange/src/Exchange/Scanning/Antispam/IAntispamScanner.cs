using System;
using System.ServiceModel;
using Scanning.Antispam;

namespace Exchange.Scanning.Antispam
{
    /// <summary>
    /// Provides methods to controlling Antispam scanning process.
    /// </summary>
    [ServiceContract]
    public interface IAntispamScanner
    {
        /// <summary>
        /// Scans a message represented by specified stream using Antispam engine.
        /// </summary>
        /// <param name="storeObjectId">Identifier of the Exchange store object associated with the message that must be scanned.</param>
        /// <param name="envelope">The message's envelope. The collection can be empty.</param>
        /// <param name="settings">Scanning parameters (Antispam settings, filtering options and etc.).</param>
        /// <returns>A structure that contains information related to the scanning results.</returns>
        /// <exception cref="Enterprise.ObjectStore.KeyNotFoundException">Message was not found in the Store.</exception>
        [OperationContract]
        AntispamScanResult Scan(Guid storeObjectId, Interfaces.Envelope envelope, AntispamScanSettings settings);
    }
}
