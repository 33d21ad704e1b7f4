/*
 * Combines several bases smoke testers into one that passes only if each of them passes, running
 * them in array order and logging each outcome.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;
using Updater.BusinessRules.UpdaterTransactions;

namespace Enterprise.Updater.Tasks.UpdaterTransactions
{
	public sealed class AggregatedBasesSmokeTester : IBasesSmokeTester
	{
		private readonly IBasesSmokeTester[] _basesSmokeTesters;
		private readonly IComponentLogger<AggregatedBasesSmokeTesterEvents> _componentLogger;

		public AggregatedBasesSmokeTester(
			IBasesSmokeTester[] basesSmokeTesters, IComponentLogger<AggregatedBasesSmokeTesterEvents> componentLogger)
		{
			AdvancedGuard.CheckValuesNotNull(basesSmokeTesters, componentLogger);

			_basesSmokeTesters = basesSmokeTesters;
			_componentLogger = componentLogger;
		}

		#region IBasesSmokeTester Members

		public bool PerformBasesSmokeTest()
		{
			// Stops at the first failure, so later testers do not run, and an empty array passes.
			// For example, with testers A, B and C where B fails, only A and B run and are logged,
			// and the result is false.
			foreach (var basesSmokeTester in _basesSmokeTesters)
			{
				if (basesSmokeTester.PerformBasesSmokeTest())
				{
					// Each outcome is logged under the tester's runtime type name.
					_componentLogger.Write(basesSmokeTester.GetType().Name, AggregatedBasesSmokeTesterEvents.BasesSmokeTestSucceeded);

					continue;
				}

				_componentLogger.Write(basesSmokeTester.GetType().Name, AggregatedBasesSmokeTesterEvents.BasesSmokeTestFailed);

				return false;
			}

			return true;
		}

		#endregion
	}
}
