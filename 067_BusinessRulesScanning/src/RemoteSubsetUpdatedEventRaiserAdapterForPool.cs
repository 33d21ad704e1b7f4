using Enterprise.Common.Patterns.ObjectsPooling;
using Enterprise.Configuration.UpdateNotifications;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// Passes a subset update on to the raiser of a scanner process borrowed from the pool.
	/// </summary>
	public class RemoteSubsetUpdatedEventRaiserAdapterForPool : ObjectsPoolAdapterBase<IRemoteSubsetUpdatedEventRaiser>, IRemoteSubsetUpdatedEventRaiser
	{
		public RemoteSubsetUpdatedEventRaiserAdapterForPool(IObjectsPool<IRemoteSubsetUpdatedEventRaiser> objectsPool)
			: base(objectsPool)
		{
		}

		public void RaiseSubsetUpdatedEvent(string subsetType)
		{
			ExecuteAction(adaptee => adaptee.RaiseSubsetUpdatedEvent(subsetType));
		}
	}
}
