/*
 * Checks the local bases by creating a short-lived updater from the stored application settings
 * and asking its working component to verify them. The updater is disposed after each check.
 */
using Enterprise.Common;
using Updater;

namespace Enterprise.Updater.Tasks
{
	public sealed class DatabaseChecker : IDatabaseChecker
	{
		private readonly IUpdaterFactory _updaterFactory;

		private readonly ApplicationSettings _applicationSettings;

		public DatabaseChecker(IUpdaterFactory updaterFactory, ApplicationSettings applicationSettings)
		{
			AdvancedGuard.CheckValuesNotNull(new { updaterFactory, applicationSettings, });
			
			_updaterFactory = updaterFactory;
			_applicationSettings = applicationSettings;
		}

		public bool CheckDatabases()
		{
			using (IUpdater updater = _updaterFactory.CreateUpdater(_applicationSettings))
			{
				return updater.Working.CheckLocalBases();
			}
		}
	}
}
