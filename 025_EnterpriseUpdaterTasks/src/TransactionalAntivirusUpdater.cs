/*
 * Runs the shared transactional update flow under the name AntivirusUpdater with a no-op custom
 * action, so the update controller's step results trigger nothing extra.
 */
using System;
using Enterprise.Common;
using Enterprise.Updater.Tasks.UpdaterTransactions;
using Updater.BusinessRules.UpdaterTransactions;

namespace Enterprise.Updater.Tasks
{
	public sealed class TransactionalAntivirusUpdater : TransactionalUpdaterBase
	{
		public TransactionalAntivirusUpdater(TransactionalUpdaterParametersBase parameters) : base(parameters)
		{
		}

		protected override string Name
		{
			get { return "AntivirusUpdater"; }
		}

		protected override Action<UpdateControllerResultCode> CreateCustomAction()
		{
			return Actions.DoNothing<UpdateControllerResultCode>;
		}
	}
}
