using System;

namespace Enterprise.Configuration.Storage {
    /// <summary>
    /// Represents the subset that has a version
    /// </summary>    
    public interface IVersionedSubset {
        /// <summary>
        /// Gets or sets the subset version.
        /// </summary>        
        Guid SubsetVersion { get; set; }       
    }
}
