/*
 * Presents a pool of ICytazoConfigurationUpdater objects as one updater. UpdateCytazoConfiguration
 * is forwarded through the base's ExecuteAction to the adaptee it supplies, with no result
 * returned.
 */
using Enterprise.Common.Patterns.ObjectsPooling;
using Exchange.Scanning.Antispam;
using BusinessRules.Scanning;

namespace BusinessRules.Antispam.AntispamScannerAdapters
{
    public class CytazoConfigurationUpdaterAdapterForPool : ObjectsPoolAdapterBase<ICytazoConfigurationUpdater>, ICytazoConfigurationUpdater
    {
        public CytazoConfigurationUpdaterAdapterForPool(IObjectsPool<ICytazoConfigurationUpdater> objectsPool)
            :base(objectsPool)
        {
        }

        public void UpdateCytazoConfiguration()
        {
            ExecuteAction(adaptee => { adaptee.UpdateCytazoConfiguration(); });
        }
    }
}
