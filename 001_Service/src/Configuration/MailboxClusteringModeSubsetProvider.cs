/*
 * Supplies a read-only mailbox clustering mode subset, built fresh on each GetPrototype call from
 * the server environment a derived class provides. The subset is marked as a Dag group member only
 * when the environment reports the DatabaseAvailabilityGroup mailbox configuration type.
 */
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Common;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Storage;

namespace Service.Configuration {
	public abstract class MailboxClusteringModeSubsetProvider : ReadonlyPrototypeBasedSubsetStorage<IMailboxClusteringModeSubset> {
		private readonly ISubsetTypeManager _subsetTypeManager;

		protected MailboxClusteringModeSubsetProvider(ISubsetTypeManager subsetTypeManager) {
			AdvancedGuard.CheckValuesNotNull(subsetTypeManager);

			_subsetTypeManager = subsetTypeManager;
		}
		
		protected abstract Common.IExchangeServerEnvironment GetServerEnvironment();

		public override IMailboxClusteringModeSubset GetPrototype() {
			// A null from the derived class or from the type manager goes to Guard.GetNotNull,
			// with the failing call named in the message.
			var exchangeServerEnvironment = Guard.GetNotNull(GetServerEnvironment(), "GetServerEnvironment() returned null.");
			var result = Guard.GetNotNull(_subsetTypeManager.CreateObject<IMailboxClusteringModeSubset>(), "_subsetTypeManager.CreateObject<IMailboxClusteringModeSubset> returned null.");
			result.IsDagGroupMember = exchangeServerEnvironment.MailboxConfigurationType == Common.MailboxConfigurationType.DatabaseAvailabilityGroup;
			return result;
		}
	}
}
