/*
 * Lists the stores owned by the local Exchange server. It first finds the server's object under
 * the Exchange configuration container, then searches for database objects whose owning server is
 * that object. Subclasses decide whether listing is allowed (IsStoreListAvailableForVirtualServer)
 * and where the database search starts (ConvertServerPathToDatabasesPath). A missing server
 * object, a refusal from the subclass, or a COMException from directory access each yield an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using ClusterAwareness.ActiveDirectory;
using ClusterAwareness.Interfaces;
using Enterprise.Common.Logging;
using Enterprise.Configuration.ClientHolder.Helpers;

namespace Configuration.SecurityForExchange.ExchangeServer
{
    public abstract class ExchangeStoragesSettingsStorageForVirtualServerOrStandaloneBase : ExchangeStoragesSettingsStorageBase
    {
        #region Constructors

        protected ExchangeStoragesSettingsStorageForVirtualServerOrStandaloneBase(ExchangeStoragesSettingsStorageBaseParameters parameters)
            : base(parameters)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returning false makes GetStoreList return an empty list, even when the server object
        /// exists.
        /// </summary>
        protected abstract bool IsStoreListAvailableForVirtualServer();
        /// <summary>
        /// Receives the server object's path and returns the root under which database objects are
        /// searched.
        /// </summary>
        protected abstract string ConvertServerPathToDatabasesPath(string path);

        #endregion

        #region ExchangeSubsetSettingsStorageBase Members

        protected override IEnumerable<IExchangeStore> GetStoreList()
        {
            try
            {
                ClusterAwareness.ActiveDirectoryServices.IActiveDirectoryObject exchangeServer;
                // The server lookup runs before the subclass check, so it happens even when
                // listing will be refused.
                if (!TryGetExchangeServerObject(out exchangeServer))
                {
                    return new List<IExchangeStore>();
                }

                if (!IsStoreListAvailableForVirtualServer())
                {
                    return new List<IExchangeStore>();
                }

                IEnumerable<ClusterAwareness.ActiveDirectoryServices.IActiveDirectoryObject> storeGroupObjects = GetExchangeStoresOwningByServer(exchangeServer);
                IEnumerable<IExchangeStore> stores = storeGroupObjects
                    .Select(activeDirectoryObject => ExtractStoreFromActiveDirectoryObject(
                        activeDirectoryObject,
                        Parameters.ExchangeServerContext.Info.ExchangeServerName));

                // ToList forces the directory search inside the try, so a COMException raised
                // while the results are enumerated is still caught below.
                return stores.ToList();
            }
            catch (COMException exception)
            {
                // Only COMException is handled: the full exception text is logged at error
                // severity, and any other exception type reaches the caller.
                Parameters.Logger.Write(EventSeverity.Error, exception.ToString());
                return new List<IExchangeStore>();     
            }
        }
        private IEnumerable<ClusterAwareness.ActiveDirectoryServices.IActiveDirectoryObject> GetExchangeStoresOwningByServer(ClusterAwareness.ActiveDirectoryServices.IActiveDirectoryObject serverObject)
        {
            // Same database filter as the DAG variant, but matched on msExchOwningServer against
            // the server's LDAP-escaped distinguished name.
            const string exchangeStorageGroupFilter = "(&((|(objectClass=msExchPublicMDB)(objectClass=msExchPrivateMDB))(!msExchRestore=TRUE)(msExchOwningServer={0})))";

            string storageGroupFilter = string.Format(exchangeStorageGroupFilter, ActiveDirectoryHelper.EscapeLdapString(Convert.ToString(serverObject.Attributes[DistinguishedAttributeName])));

            return Parameters.ActiveDirectoryServices.FindAllObjects(storageGroupFilter, ConvertServerPathToDatabasesPath(serverObject.Path));
        }
        private bool TryGetExchangeServerObject(out ClusterAwareness.ActiveDirectoryServices.IActiveDirectoryObject exchangeActiveDirectoryObject)
        {
            // The server object is found by class msExchExchangeServer and the context's server
            // name, beneath the path of the Exchange configuration container.
            ClusterAwareness.ActiveDirectoryServices.IActiveDirectoryObject hostServerObject = Parameters.ActiveDirectoryServices.GetObjectInServicesPartition("msExchConfigurationContainer", "Microsoft Exchange", ClusterAwareness.ActiveDirectoryServices.CreationFlag.GetExisting);
            exchangeActiveDirectoryObject = Parameters.ActiveDirectoryServices.FindObject(new ClusterAwareness.ActiveDirectoryServices.LdapObject(hostServerObject.Path, "msExchExchangeServer", Parameters.ExchangeServerContext.Info.ExchangeServerName));

            // A null from FindObject means no server object, which GetStoreList turns into an
            // empty list.
            return exchangeActiveDirectoryObject != null;
        }

        #endregion
    }
}
