using System.ServiceModel;

namespace Exchange.Scanning.Antispam
{
    /// <summary>
    /// Provides methods to controlling Antispam scanner.
    /// </summary>
    [ServiceContract]
    public interface IAntispamScannerManager
    {
        /// <summary>
        /// Performs reloading antispam data base.
        /// </summary>
        [OperationContract]
        void ReloadDataBase();
    }
}
