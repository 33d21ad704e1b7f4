/*
 * Exposes a statistics settings subset to the UI and runs the clearing of stored statistics. The
 * StatisticsSubset setter swaps the backing subset and hands it to the StorageDuration and
 * StorageDurationUnit child view models. StoreStatistics reads and writes the subset directly.
 * ClearStatisticsReports first asks for confirmation; once confirmed,
 * ClearStatisticsWithoutConfirmation runs the cleaner as a job behind a blocking progress tracker.
 */
using System.Linq.Expressions;
using System.Windows.Input;
using Configuration.SecurityForExchange.Statistics;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Statistics.Server;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Reports.ViewModel
{
    public class StatisticsSubsetViewModel : ViewModelBase
    {
        private readonly IStatisticsCleaner _statisticsCleaner;
        private readonly IStoppableProgressTrackerFacility _progressTrackerFacility;
        private readonly IGeneralErrorPresenter _errorPresenter;
        private readonly IJobExecuter _jobExecuter;
        private readonly IConfirmationRequester _confirmationRequester;
        private readonly IResourceProvider _resourceProvider;
        /// <summary>
        /// Null until StatisticsSubset is assigned. StoreStatistics dereferences it, so a subset
        /// must be set before that property is read or written.
        /// </summary>
        private IStatisticsSubset _statisticsSubset;

        public StatisticsSubsetViewModel(IStatisticsCleaner statisticsCleaner, IStoppableProgressTrackerFacility progressTrackerFacility, IJobExecuter jobExecuter, IGeneralErrorPresenter errorPresenter, IConfirmationRequester confirmationRequester, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(statisticsCleaner, progressTrackerFacility, jobExecuter, errorPresenter, confirmationRequester, resourceProvider);
            _statisticsCleaner = Guard.GetNotNull(statisticsCleaner, "statisticsCleaner");
            _progressTrackerFacility = Guard.GetNotNull(progressTrackerFacility, "progressTrackerFacility");
            _errorPresenter = Guard.GetNotNull(errorPresenter, "errorPresenter");
            _jobExecuter = Guard.GetNotNull(jobExecuter, "jobExecuter");
            _confirmationRequester = Guard.GetNotNull(confirmationRequester, "confirmationRequester");
            _resourceProvider = resourceProvider;

            // Both child view models get only a selector here; their source object arrives later
            // through UpdatePropertySource in the StatisticsSubset setter.
            StorageDuration = new SubsetRangedIntValueViewModel<IStatisticsSubset>(settings => settings.StorageDuration);
            StorageDurationUnit = new EnumViewModel<IStatisticsSubset, StatisticsStorageDurationUnit>(settings => settings.StorageDurationUnit, _resourceProvider);

            ClearStatisticsReports = new CommandSkeleton(LaunchStatisticsCleaning);
        }

        public IStatisticsSubset StatisticsSubset
        {
            get { return _statisticsSubset; }
            set
            {
                // Assigning the same instance returns early, with no notification and no update of
                // the child view models.
                if (value == _statisticsSubset)
                {
                    return;
                }
                _statisticsSubset = value;
                // StoreStatistics is the only property read straight from the subset, so it is the
                // one notified. The two child view models are given the new subset instead.
                InvokePropertyChanged(() => StoreStatistics);
                StorageDuration.UpdatePropertySource(value);
                StorageDurationUnit.UpdatePropertySource(value);
            }
        }

        public bool StoreStatistics
        {
            get { return _statisticsSubset.StoreStatistics; }
            set
            {
                // Writing the current value is skipped, so the subset is not touched and no change
                // event fires.
                if (value == _statisticsSubset.StoreStatistics)
                {
                    return;
                }
                _statisticsSubset.StoreStatistics = value;
                InvokePropertyChanged(() => StoreStatistics);
            }
        }

        public SubsetRangedIntValueViewModel<IStatisticsSubset> StorageDuration { get; private set; }
        public EnumViewModel<IStatisticsSubset, StatisticsStorageDurationUnit> StorageDurationUnit { get; private set; }

        public ICommand ClearStatisticsReports { get; private set; }
        public ICommand RestoreDefaults { get; set; }

        public void ClearStatisticsWithoutConfirmation()
        {
            // The cleaner call is wrapped as a command so the job executer can run it
            // asynchronously. The blocking executer is labelled with the localized
            // clear-statistics text and is given the error presenter.
            CommandSkeleton commandSkeleton = new CommandSkeleton(() => _statisticsCleaner.Clear());
            IAsyncCommandExecuter asyncCommandExecuter = AsyncCommandExecuter.CreateAsyncCommandExecuter(commandSkeleton, _jobExecuter);
            AsyncCommandBlockingExecuter asyncCommandBlockingExecuter = new AsyncCommandBlockingExecuter(_progressTrackerFacility, asyncCommandExecuter, _errorPresenter, _resourceProvider.GetString_Statistics_ClearResportStatistics());
            asyncCommandBlockingExecuter.TryExecute();
        }

        private void LaunchStatisticsCleaning()
        {
            // Passes ClearStatisticsWithoutConfirmation as the action to run on a positive answer,
            // with Yes as the default button.
            _confirmationRequester.RequestConfirmation(_resourceProvider.GetString_Statistics_ClearQuestion(), ClearStatisticsWithoutConfirmation, ConfirmationDefaultMessageBoxButton.Yes);
        }
    }
}
