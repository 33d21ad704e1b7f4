/*
 * Prepends the configured subject prefix to a scanned message's subject when the action for its
 * engine status has AddSubjectPrefix set.
 */
namespace BusinessRules.Antispam.OnScanActions
{
	using Enterprise.Common;

	using global::Scanning.Antispam;

	using BusinessRules.Scanning;

	using InterceptorContext;

	public class MessageSubjectModifier
	{
		private readonly IAntispamConfigurationProvider _antispamConfigurationProvider;

		public MessageSubjectModifier(IAntispamConfigurationProvider antispamConfigurationProvider)
		{
			AdvancedGuard.CheckValuesNotNull(antispamConfigurationProvider);
			_antispamConfigurationProvider = antispamConfigurationProvider;
		}
		public void OnMessageScanned(IMessageScanContext<IAntispamMessage, AntispamScanResult> messageScanContext)
		{
			Guard.CheckNotNull(messageScanContext, "messageScanContext");

			var action = _antispamConfigurationProvider.GetActionFor(messageScanContext.ScanResult.EngineResult.Status);

			if (!action.AddSubjectPrefix)
			{
				return;
			}

			// Plain concatenation with no separator and no check for an existing prefix, so a
			// message passed through twice gets the prefix twice.
			messageScanContext.Message.Subject = action.SubjectPrefix + messageScanContext.Message.Subject;
		}
	}
}
