/*
 * Resolves backup services for a named host through the injected provider factory. A provider is
 * looked up for the host name, then asked for the requested service interface, and each step is
 * checked for null.
 */
using System;

using BackupServices.ClientFacade;

using Enterprise.Common;
using Enterprise.Common.Services;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	public class BackupConnector : IBackupConnector
	{
		public BackupConnector(IProviderFactory providerFactory)
		{
			AdvancedGuard.CheckValuesNotNull(new { providerFactory });

			_providerFactory = providerFactory;
		}

		public IBackupPresentation GetBackupPresentation(string hostName)
		{
			var result = GetService<IBackupPresentation>(hostName);
			return result;
		}

		public IBackupActionExecuter GetBackupActionExecuter(string hostName)
		{
			var result = GetService<IBackupActionExecuter>(hostName);
			return result;
		}

		private T GetService<T>(string hostName)
			where T : class
		{
			// A null provider raises ContractViolationException naming the host.
			var provider = Guard.GetNotNull(_providerFactory.GetProvider(hostName), () => new ContractViolationException("Provider is null for host " + hostName));
			// A missing service raises InvalidOperationException naming both the service interface
			// and the host.
			var service = Guard.GetNotNull(provider.GetService<T>(), () => new InvalidOperationException(String.Format("Service {0} not found for host {1}", typeof (T).Name, hostName)));
			return service;
		}

		private readonly IProviderFactory _providerFactory;
	}
}
