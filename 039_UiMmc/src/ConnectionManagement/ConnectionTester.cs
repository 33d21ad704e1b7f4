/*
 * Checks whether a server can be reached and, when it cannot, asks the user what to do.
 * TestConnection runs the connection attempt as a job on the executer while a progress tracker
 * runs, and collects any exception the attempt raises. On failure it builds a localized message
 * and requests confirmation. The result is true on success, or on failure if the confirmation
 * callback has set it.
 */
#region Using Directives

using System;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Patterns;
using Enterprise.Common.Services;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

#endregion

namespace Ui.Mmc.ConnectionManagement
{
	public sealed class ConnectionTester
	{
		public ConnectionTester(IRemoteServiceProviderFactory providerFactory, IConfirmationRequester confirmationRequester,
			IStoppableProgressTrackerFacility progressTrackerFacility, IJobExecuter jobExecuter, IHandler<Exception, ErrorViewModel> errorFilter,
			IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(providerFactory, confirmationRequester, progressTrackerFacility, jobExecuter, errorFilter, resourceProvider);

			_providerFactory = providerFactory;
			_confirmationRequester = confirmationRequester;
			_progressTrackerFacility = progressTrackerFacility;
			_jobExecuter = jobExecuter;
			_errorFilter = errorFilter;
			_resourceProvider = resourceProvider;
		}

		public bool TestConnection(string serverName)
		{
			Guard.CheckNotNull(serverName, "serverName");

			// A null result means the attempt raised nothing the job captured.
			Exception connectionException = TryEstablishConnection(serverName);
			if (connectionException != null)
			{
				var result = false;
				string errorMessage = connectionException.Message;
				// The message is replaced by the filter's view-model message only for errors the
				// filter can handle; otherwise the raw exception text is used.
				if (_errorFilter.CanHandle(connectionException))
				{
					errorMessage = _errorFilter.Handle(connectionException).Message;
				}
				_confirmationRequester.RequestConfirmation(string.Format(
					                                           _resourceProvider.GetString_RootPane_ErrorConnectingToDescription(),
					                                           _resourceProvider.GetString_Common_ProductName(),
					                                           serverName,
					                                           errorMessage),
				                                           () => { result = true; });
				// This is true only if the confirm callback ran before RequestConfirmation
				// returned; otherwise the failed connection counts as rejected.
				return result;
			}

			return true;
		}

		private Exception TryEstablishConnection(string serverName)
		{
			IRemoteServiceProvider provider = _providerFactory.GetRemoteServiceProvider(serverName);
			Exception exception = null;
			using (IStoppableProgressTracker tracker = _progressTrackerFacility.CreateProgressTracker(string.Format(
				_resourceProvider.GetString_RootPane_ConnectingTo(),
				_resourceProvider.GetString_Common_ProductName(),
				serverName), false))
			{
				// The exception is captured in the closure. ReportCompletion is in finally, so the
				// tracker is told the job ended whether or not it failed.
				_jobExecuter.Add(() =>
					{
						try
						{
							provider.EstablishConnection();
						}
						catch (Exception error)
						{
							exception = error;
						}
						finally
						{
							tracker.ReportCompletion();
						}
					});
				// The captured exception is read after this returns and after the tracker is
				// disposed.
				_progressTrackerFacility.RunProgressTracker(tracker);
			}
			return exception;
		}

		private readonly IRemoteServiceProviderFactory _providerFactory;
		private readonly IConfirmationRequester _confirmationRequester;
		private readonly IStoppableProgressTrackerFacility _progressTrackerFacility;
		private readonly IJobExecuter _jobExecuter;
		private readonly IHandler<Exception, ErrorViewModel> _errorFilter;
		private readonly IResourceProvider _resourceProvider;
	}
}
