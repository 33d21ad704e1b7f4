/*
 * Sets a scanned message's transport filter action from the antispam action configured for its
 * engine status.
 */
namespace BusinessRules.Antispam.OnScanActions
{
	using System.Collections.Generic;

	using Configuration.SecurityForExchange.Antispam.BusinessRules;

	using Enterprise.Common;

	using global::Scanning.Antispam;

	using BusinessRules.Scanning;

	using InterceptorContext;

	using FilterAction = InterceptorContext.FilterAction;

	public class FilterActionChooser
	{
		private readonly IAntispamConfigurationProvider _antispamConfigurationProvider;

		/// <summary>
		/// Translates configured actions into transport actions: Pass leaves the message alone,
		/// Delete drops it and Reject intercepts it. Any AntispamFilterAction value without an
		/// entry here makes the lookup in OnMessageScanned throw KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<AntispamFilterAction, FilterAction> _filterActionMap = new Dictionary<AntispamFilterAction, FilterAction>
		                                                                                   	{
		                                                                                   		{
		                                                                                   			AntispamFilterAction.Pass,
		                                                                                   			FilterAction.DoNothing
		                                                                                   		},
		                                                                                   		{
		                                                                                   			AntispamFilterAction.Delete,
		                                                                                   			FilterAction.Drop
		                                                                                   		},
		                                                                                   		{
		                                                                                   			AntispamFilterAction.Reject,
		                                                                                   			FilterAction.Intercept
		                                                                                   		}
		                                                                                   	};

		public FilterActionChooser(IAntispamConfigurationProvider antispamConfigurationProvider)
		{
			AdvancedGuard.CheckValuesNotNull(antispamConfigurationProvider);
			_antispamConfigurationProvider = antispamConfigurationProvider;
		}

		public void OnMessageScanned(IMessageScanContext<IAntispamMessage, AntispamScanResult> messageScanContext)
		{
			Guard.CheckNotNull(messageScanContext, "messageScanContext");

			// Throws when the provider has no action for the status, for example before
			// ActionSettings is assigned. EngineError always resolves to Pass, and so to
			// DoNothing.
			IAntispamAction action = _antispamConfigurationProvider.GetActionFor(messageScanContext.ScanResult.EngineResult.Status);

			// Overwrites whatever FilterAction the context held before this step.
			messageScanContext.FilterAction = _filterActionMap[action.Action];
		}
	}
}
