/*
 * Builds a storages subset listing the Exchange stores mounted on this server. Subclasses supply
 * the candidate stores through GetStoreList, usually turning each directory object into an
 * IExchangeStore with ExtractStoreFromActiveDirectoryObject. Load keeps only the stores whose
 * registry key exists, per ExchangeStoreRegistryUtils.IsStoreMounted, and adds them to a freshly
 * created subset. The storage is read-only: Save throws and CanProvideValue returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ClusterAwareness.ActiveDirectoryServices;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder;
using Enterprise.Configuration.ClientHolder.Helpers;
using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.ExchangeServer
{
    public abstract class ExchangeStoragesSettingsStorageBase : ISubsetStorage
    {
        #region Constants

        protected const string DistinguishedAttributeName = "distinguishedName";
        private const string ObjectClassAtributeName = "objectClass";
        private const string ObjectGuidAttributeName = "objectGuid";
        private const string ExchangePrivateMdbAttributeName = "msExchPrivateMDB";

        #endregion

        #region Constructors

        protected ExchangeStoragesSettingsStorageBase(ExchangeStoragesSettingsStorageBaseParameters parameters)
        {
            AdvancedGuard.CheckValuesNotNull(new
                                             {
                                                 Parameters = parameters
                                             });

            Parameters = parameters;
        }

        #endregion

        #region ExchangeSubsetSettingsStorageBase Members

        /// <summary>
        /// Returns candidate stores; Load filters them by mounted state afterwards, so
        /// implementations may include unmounted ones.
        /// </summary>
        protected abstract IEnumerable<IExchangeStore> GetStoreList();

        #endregion

        #region Properties

        protected ExchangeStoragesSettingsStorageBaseParameters Parameters
        {
            get;
            private set;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates the store through the object creator, then fills in the GUID, type and display
        /// name from directory attributes. clusterOrVirtualServerName becomes the first segment of
        /// the display name.
        /// </summary>
        protected IExchangeStore ExtractStoreFromActiveDirectoryObject(
            IActiveDirectoryObject exchangeStore,
            string clusterOrVirtualServerName)
        {
            IExchangeStore exchangeStoreAsObject = Parameters.ObjectCreator.CreateObject<IExchangeStore>();
            exchangeStoreAsObject.StoreGuid = GetExchangeStoreGuid(exchangeStore);
            exchangeStoreAsObject.StoreType = GetExchangeStoreType(exchangeStore);
            exchangeStoreAsObject.DisplayName = GetExchangeStoreDisplayName(exchangeStore, clusterOrVirtualServerName);

            return exchangeStoreAsObject;
        }

        #endregion      
  
        #region ISubsetStorage Members

        Type ISubsetStorage.SettingsType
        {
            get
            {
                return typeof(IStoragesSubset);
            }
        }
        object ISubsetStorage.Load()
        {
            IStoragesSubset exchangeStoresObject =
                (IStoragesSubset) Parameters.ObjectCreator.CreateObject(typeof(IStoragesSubset));

            // The query is deferred; each registry check runs during the foreach below. The check
            // uses this server's name, not the cluster name that may appear in display names.
            IEnumerable<IExchangeStore> exchangeStores = from store in GetStoreList()
                                                   where ExchangeStoreRegistryUtils.IsStoreMounted(
                                                             store.StoreGuid,
                                                             store.StoreType,
                                                             Parameters.ExchangeServerContext.Info.ExchangeServerName)
                                                   select store;

            foreach (IExchangeStore store in exchangeStores)
            {
                exchangeStoresObject.Stores.Add(store);
            }

            return exchangeStoresObject;
        }
        void ISubsetStorage.Save(object settings)
        {
            throw new NotSupportedException();
        }
        bool ISubsetStorage.CanProvideValue()
        {
            return true;
        }

        #endregion
    
        #region Private methods
        
        private static string GetExchangeStoreDisplayName(IActiveDirectoryObject exchangeStore, string clusterOrVirtualServerName)
        {
            string distinguishedName = exchangeStore.Attributes[DistinguishedAttributeName].ToString();
            // The lazy captures take the first two CN components. For example,
            // CN=DB1,CN=SG1,CN=InformationStore,... with name SRV gives SRV\SG1\DB1. A name with
            // fewer than three CN components does not match, and Result throws on an unsuccessful
            // match.
            Match match = Regex.Match(distinguishedName, @"CN=(?<storeName>.+?),CN=(?<groupName>.+?),CN=");
            string name = match.Result(@"${storeName}");
            string parent = match.Result(@"${groupName}");
            string displayName = string.Format(@"{0}\{1}\{2}", clusterOrVirtualServerName, parent, name);
            return displayName;
        }
        private static ExchangeStoreType GetExchangeStoreType(IActiveDirectoryObject exchangeStore)
        {
            IEnumerable<string> objectClasses = ((object[])exchangeStore.Attributes[ObjectClassAtributeName]).Cast<string>();
            // objectClass is multi-valued and arrives as object[]. A store whose classes include
            // msExchPrivateMDB is Private; every other store is Public.
            ExchangeStoreType storeType = objectClasses.Contains(ExchangePrivateMdbAttributeName) ? ExchangeStoreType.Private : ExchangeStoreType.Public;

            return storeType;
        }
        private static Guid GetExchangeStoreGuid(IActiveDirectoryObject exchangeStore)
        {
            // objectGuid arrives as raw bytes; the Guid(byte[]) constructor requires exactly 16 of
            // them.
            return new Guid((byte[])exchangeStore.Attributes[ObjectGuidAttributeName]);
        }
        
        #endregion
    }
}
