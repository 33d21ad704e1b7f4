/*
 * Exchange 2007 variant of the standalone or virtual-server storage. It refuses store listing when
 * the server context reports Passive status, and it searches for databases directly under the
 * server object's own path.
 */
using Enterprise.Configuration.ClientHolder;
using Enterprise.Configuration;
using ClusterAwareness.Interfaces;
using ClusterAwareness.ActiveDirectoryServices;
using ClusterAwareness.ActiveDirectory;

namespace Configuration.SecurityForExchange.ExchangeServer
{
    public class ExchangeStoragesSettingsStorageForVirtualServerOrStandalone2007 : ExchangeStoragesSettingsStorageForVirtualServerOrStandaloneBase
    {
        #region Constructors

        public ExchangeStoragesSettingsStorageForVirtualServerOrStandalone2007(ExchangeStoragesSettingsStorageBaseParameters parameters)
            : base(parameters)
        {
        }

        #endregion     

        #region ExchangeStoragesSettingsStorageForVirtualServerOrStandaloneBase Members

        /// <summary>
        /// Passive status gives an empty store list in the base class.
        /// </summary>
        protected override bool IsStoreListAvailableForVirtualServer()
        {
            // Any status other than Passive allows listing.
            if (this.Parameters.ExchangeServerContext.Info.Status == ServerStatus.Passive)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Identity mapping: the search root stays the server object itself, unlike the 2010
        /// variant, which moves to a Databases container.
        /// </summary>
        protected override string ConvertServerPathToDatabasesPath(string path)
        {
            return path;
        }

        #endregion
    }
}
