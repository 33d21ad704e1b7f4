using System.ServiceModel;

namespace Enterprise.Configuration.UpdateNotifications {
    /// <summary>Represents invisible for COM version of interface <see cref="ISubsetUpdatedEventRaiser"/></summary>
    /// <remarks>Serves as a service contract type in WCF communication.</remarks>
    [ServiceContract]
    public interface IRemoteSubsetUpdatedEventRaiser {
        /// <summary>
        /// Represents a method that gets the name of the assembly-qualified subset type and updates the subscribers of such subset.
        /// </summary>
        /// <param name="subsetType">The AssemblyQualifiedName of the subset type.</param>
        [OperationContract]
        void RaiseSubsetUpdatedEvent(string subsetType);
    }
}
