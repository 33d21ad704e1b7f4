using System.ServiceModel;

namespace Exchange.Scanning.Antispam
{
    /// <summary>
    /// Provides a method to update the reputation network configuration.
    /// </summary>
    [ServiceContract]
    public interface ICytazoConfigurationUpdater
    {
        /// <summary>
        /// Updates the reputation network configuration.
        /// </summary>
        [OperationContract]
        void UpdateCytazoConfiguration();
    }
}
