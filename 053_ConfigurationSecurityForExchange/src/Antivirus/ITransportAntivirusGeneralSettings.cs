using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Antivirus;

namespace Configuration.SecurityForExchange.Antivirus
{
    /// <summary>
    /// Antivirus protection switch for transport scanning on this server.
    /// </summary>
    [FileStored]
    public interface ITransportAntivirusGeneralSettings : IAntivirusGeneralSettings
    {
    }
}
