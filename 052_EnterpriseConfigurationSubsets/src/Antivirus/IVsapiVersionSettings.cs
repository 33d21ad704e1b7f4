/*
 * File-stored version number whose default is DefaultVsapiVersion.Value, a const copied in at
 * compile time.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Antivirus
{
    [FileStored]
    public interface IVsapiVersionSettings
    {
        [DefaultPropertyValue(DefaultVsapiVersion.Value)]
        uint Version { get; set; }
    }
}
