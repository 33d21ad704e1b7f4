/*
 * Adapts the general updater service factory to IUpdaterService1Factory by creating an
 * UpdaterVersion.Three engine for the given settings and wrapping it in UpdaterService1.
 */
using Enterprise.Common;
using Updater.BusinessRules;
using Updater.Service;

namespace Enterprise.Updater.Tasks
{
	public sealed class InprocessService1Factory : IUpdaterService1Factory
	{
		private readonly IUpdaterServiceFactory _factory;

		public InprocessService1Factory(IUpdaterServiceFactory factory)
		{
			_factory = Guard.GetNotNull(factory, "factory");
		}

		public IUpdaterService1 CreateUpdater(UpdaterServiceSettings settings)
		{
			return new UpdaterService1(_factory.CreateUpdater(UpdaterVersion.Three, settings));
		}
	}
}
