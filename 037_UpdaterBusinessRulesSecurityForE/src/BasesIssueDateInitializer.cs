/*
 * Brings the issue date in a stored update-status subset into line with the update date the
 * updater service reports. This happens once, in the constructor. The date is fetched inside the
 * synchronizing guard and the synchronized service factory, then compared with the subset's value.
 * Only when they differ does the UpdateSubset hook run and the subset get saved. A COMException
 * while fetching is logged and treated as a null date.
 */
using System;
using System.Runtime.InteropServices;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Updates;
using Updater.BusinessRules.Interfaces;

namespace Updater.BusinessRules.SecurityForExchange
{
    public class BasesIssueDateInitializer<T> where T : IUpdateStatus
    {
        public BasesIssueDateInitializer(IConfigurationManager configurationManager, Interfaces.IConfigurationContainer configurationContainer, IGuard synchronizingGuard, SynchronizedResource<IUpdaterService1Factory> updaterService1Factory, IComponentLogger componentLogger)
        {
            AdvancedGuard.CheckValuesNotNull(configurationManager, configurationContainer, synchronizingGuard, updaterService1Factory, componentLogger);

            _updaterService1Factory = updaterService1Factory;
            _synchronizingGuard = synchronizingGuard;
            _configurationManager = configurationManager;
            _configurationContainer = configurationContainer;
            _componentLogger = componentLogger;

            // Runs during construction, so a subclass's UpdateSubset override is called before
            // that subclass's constructor body runs; overrides must not depend on state set there.
            InitBaseIssueDate();
        }

        private void InitBaseIssueDate()
        {
            var date = GetUpdateDate();

            var subset = _configurationManager.Load<T>();

            // The subset is saved only when the date differs, so an unchanged date writes nothing.
            if (!subset.IssueDate.Equals(date))
            {
                subset.IssueDate = date;

                UpdateSubset(subset);

                _configurationManager.Save(subset);
            }
        }

        protected virtual void UpdateSubset(T subset)
        {
        }

        private DateTime? GetUpdateDate()
        {
            try
            {
                // The guard's InvokeWith wraps the factory's, so creating the updater and querying
                // its date both run inside both wrappers.
                return _synchronizingGuard.InvokeWith(
                    () => _updaterService1Factory.InvokeWith(serviceFactory =>
                    {
                        IUpdaterService1 updater = CreateUpdater(serviceFactory);

                        return updater.Bases.WorkingSet.GetUpdateDate(_configurationContainer.ApplicationSettings);
                    })
                    );
            }
            catch (COMException e)
            {
                _componentLogger.WriteError(e);

                // Only COMException is caught; the null then goes into the comparison and clears a
                // stored issue date if one was set.
                return null;
            }
        }

        private IUpdaterService1 CreateUpdater(IUpdaterService1Factory serviceFactory)
        {
            // A new updater is created on each call, from the container's updater service
            // settings.
            return serviceFactory.CreateUpdater(_configurationContainer.UpdaterServiceSettings);
        }

        private readonly IConfigurationManager _configurationManager;
        private readonly IConfigurationContainer _configurationContainer;
        private readonly IGuard _synchronizingGuard;
        private readonly SynchronizedResource<IUpdaterService1Factory> _updaterService1Factory;
        private readonly IComponentLogger _componentLogger;
    }
}
