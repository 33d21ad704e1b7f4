/*
 * Decides which components can be installed from the Exchange server roles present: mailbox needs
 * the mailbox role, while transport antivirus and antispam each need a hub or edge transport role.
 */
using Enterprise.Common;

namespace Service.Dashboard {
	public class ComponentInstallabilityInfo : IComponentInstallabilityInfo {
		private readonly Common.IExchangeServerEnvironment _exchangeServerEnvironment;

		public ComponentInstallabilityInfo(Common.IExchangeServerEnvironment exchangeServerEnvironment) {
			AdvancedGuard.CheckValuesNotNull(exchangeServerEnvironment);

			_exchangeServerEnvironment = exchangeServerEnvironment;
		}
		
		public bool MailboxInstallable {
			get { return _exchangeServerEnvironment.IsMailboxRoleExist; }
		}

		public bool TransportAntivirusInstallable
		{
			get { return _exchangeServerEnvironment.IsHubTransportRoleExist || _exchangeServerEnvironment.IsEdgeTransportRoleExist; }
		}

		public bool AntispamInstallable
		{
			// Reuses the transport antivirus rule, so changing that rule changes this one too.
			get { return TransportAntivirusInstallable; }
		}
	}
}
