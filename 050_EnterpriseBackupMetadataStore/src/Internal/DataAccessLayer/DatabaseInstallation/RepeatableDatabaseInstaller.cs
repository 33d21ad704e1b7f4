using System;
using Enterprise.Backup.MetadataStore.Events;
using Enterprise.Common;
using Enterprise.Common.Threading;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.DatabaseInstallation
{
    /// <summary>
    /// Installs metadata database with an arbitrary strategy.
    /// </summary>
    internal sealed class RepeatableDatabaseInstaller : IDatabaseInstaller
    {
        private readonly IMetadataStoreEventGenerator _eventGenerator;
        private readonly TimeSpan _delayOnFail;
        private readonly IDatabaseInstaller _databaseInstaller;
        private readonly IDelayedJobExecuter _delayedJobExecuter;

        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <param name="eventGenerator">Event generator.</param>
        /// <param name="delayOnFail">A delay before re-installation attempt.</param>
        /// <param name="databaseInstaller">Decorated database installer.</param>
        /// <param name="delayedJobExecuter">Scheduler for delayed operations.</param>
        /// <exception cref="ArgumentNullException">When at least one of the arguments was NULL.</exception>
        public RepeatableDatabaseInstaller(IMetadataStoreEventGenerator eventGenerator, TimeSpan delayOnFail, IDatabaseInstaller databaseInstaller, IDelayedJobExecuter delayedJobExecuter)
        {
            _eventGenerator = Guard.GetNotNull(eventGenerator, "eventGenerator");
            _delayOnFail = delayOnFail;
            _databaseInstaller = Guard.GetNotNull(databaseInstaller, "databaseInstaller");
            _delayedJobExecuter = Guard.GetNotNull(delayedJobExecuter, "delayedJobExecuter");
        }

        /// <summary>
        /// Installs metadata database with an arbitrary strategy.
        /// </summary>
        public void Install()
        {
            try
            {
                _databaseInstaller.Install();
            }
            catch (Exception exception)
            {
                _delayedJobExecuter.AddDelayedJob(_delayOnFail, Install);
                _eventGenerator.OnExceptionHappened(exception);
            }
        }
    }
}
