using System;

namespace Enterprise.Configuration.ClientHolder.Helpers {
    /// <summary>
    /// Type of storage folder
    /// </summary>    
    public enum ExchangeStoreType {
        /// <summary>Private folder</summary>
        Private,

        /// <summary>Public folder</summary>
        Public
    }
    
    /// <summary>
    /// Represents the public folder containing settings keys
    /// </summary>
    public interface IExchangeStore {
        /// <summary>Type of the folder storage</summary>
        ExchangeStoreType StoreType { get; set; }
        
        /// <summary>Guid of the folder Store</summary>
        Guid StoreGuid { get; set; }
        
        /// <summary>Display name of the folder Store</summary>
        string DisplayName { get; set; }
    }
}
