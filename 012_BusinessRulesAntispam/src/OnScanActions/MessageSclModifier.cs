/*
 * Raises a scanned message's spam confidence level from the engine rate when the action for its
 * status has AddSpamConfidenceLevelHeader set, and never lowers it.
 */
namespace BusinessRules.Antispam.OnScanActions
{
	using System;

	using Enterprise.Common;

	using global::Scanning.Antispam;

	using BusinessRules.Scanning;

	using InterceptorContext;

	public class MessageSclModifier
	{
		private readonly IAntispamConfigurationProvider _antispamConfigurationProvider;

		public MessageSclModifier(IAntispamConfigurationProvider antispamConfigurationProvider)
		{
			AdvancedGuard.CheckValuesNotNull(antispamConfigurationProvider);
			_antispamConfigurationProvider = antispamConfigurationProvider;
		}

		public void OnMessageScanned(IMessageScanContext<IAntispamMessage, AntispamScanResult> messageScanContext)
		{
			Guard.CheckNotNull(messageScanContext, "messageScanContext");

			var action = _antispamConfigurationProvider.GetActionFor(messageScanContext.ScanResult.EngineResult.Status);

			if (!action.AddSpamConfidenceLevelHeader)
			{
				return;
			}

			// The rate is cast to int, divided by ten and capped at 9. For example, a rate of 73
			// gives 7, and a rate of 100 or more gives 9.
			var newSclValue = Math.Min((int)messageScanContext.ScanResult.EngineResult.Rate / 10, 9);

			// A value equal to the current level is written again, and a lower value is left
			// alone.
			if (newSclValue >= messageScanContext.Message.GetScl())
			{
				messageScanContext.Message.SetScl(newSclValue);
			}
		}
	}
}
