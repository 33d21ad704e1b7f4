/*
 * Two test classes drive the scheduler. SchedulingTests builds the scheduler parts in process with
 * local doubles: a task that blocks in Execute until TryAbort, a job list the test runs by hand, a
 * clock fixed 50 ms before a minute boundary, and a planner factory that only records task ids.
 * With these it checks execution states, the start reason and the planner count.
 * ServiceSchedulingTests shares one started service container per class through its fixture. Each
 * of its tests saves changed settings through the config manager, waits with SpinWait for a status
 * result or log lines, and puts the loaded settings back in finally so later tests see them
 * unchanged.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Configuration.SecurityForExchange.Statistics;
using Configuration.SecurityForExchange.Updates;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Services;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Threading;
using Enterprise.Configuration;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Configuration.Subsets.Statistics;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Scheduling;
using Enterprise.Scheduling.DelayCalculators;
using Enterprise.Scheduling.Managing;
using Enterprise.Scheduling.Managing.TaskFactories;
using Enterprise.Scheduling.Remote;
using Enterprise.Updater.Tasks.Scheduling;
using Spring.Context;
using Updater.BusinessRules;
using Updater.BusinessRules.Interfaces;
using Updater.Service;
using Xunit;
using ResultCode = Enterprise.Configuration.Subsets.Updates.ResultCode;

namespace Security.Tests
{
    /// <summary>
    /// The scheduler: a planned task driven through the task driver states.
    /// </summary>
    public class SchedulingTests
    {
        /// <summary>
        /// The test expects exactly four ExecutionStateChanged notifications, one for each
        /// transition from the scheduled start to the abort.
        /// </summary>
        [Fact]
        public void ScheduledTaskRunsAndIsAbortedThroughTheDriverStates()
        {
            var task = new TaskRunningUntilAborted();
            var tasks = new StaticTaskFactory();
            // The task lambda returns the one instance made above, so the test can watch Started
            // and StartReason on the object the manager runs. The id Update links this description
            // to the schedule and to GetTaskOperator below.
            tasks.Tasks.Add("Update", new LazyTaskDescription(() => task, () => new ThreadPooledJobExecuteQueue()));
            // The same StaticTaskFactory object fills both of the first two parameters.
            var manager = new ThreadPooledTaskManager(tasks, tasks, new EmptyComponentLogger<ExecutionState>());
            // A BlockingCollection keeps the states in the order the handler adds them, whichever
            // thread raises the event, and lets the test thread wait for each one with a timeout.
            var states = new BlockingCollection<ExecutionState>();
            // Subscribed before the scheduler exists, so the first change, to Pending, cannot be
            // missed.
            manager.ExecutionStateChanged += (sender, args) => states.Add(args.NewState);

            using (var scheduler = new Scheduler(new AlwaysReturnSingleDelayedJobExecuterFactory(new DelayedJobExecuter(new ThreadPooledJobExecuter())),
                manager, new ClockJustBeforeAMinute()))
            {
                // One schedule runs the Update task once per minute. With the clock at 59.950 s
                // past a minute, the next boundary is 50 ms away, so the start falls well inside
                // the 10 s wait below.
                scheduler.Refresh(new[] { new TaskSchedule(new PeriodBasedDelayCalculator(new PeriodicalSchedule(PeriodType.Minute, 1)), "Update") });
                // Wait returns false after 10 s, so a task that never starts fails the assertion
                // instead of hanging the test.
                Assert.True(task.Started.Wait(TimeSpan.FromSeconds(10)));
                ((ITaskManager)manager).GetTaskOperator("Update").Abort();

                // A state not reached in time counts as none (Stopped is the enum's default, so it may not stand for one).
                var seen = Enumerable.Range(0, 4).Select(_ => { ExecutionState state; return states.TryTake(out state, TimeSpan.FromSeconds(10)) ? (ExecutionState?)state : null; });
                // Order matters here. Pending before Running shows the task was queued first.
                // Stopped can only come once Execute returns, and Execute returns only after
                // TryAbort sets the task's event.
                Assert.Equal(new ExecutionState?[] { ExecutionState.Pending, ExecutionState.Running, ExecutionState.Aborting, ExecutionState.Stopped }, seen.ToArray());
                // StartReason is written before Started is set, so after the wait above it holds
                // the value the scheduler passed in.
                Assert.Equal(TaskStartReason.Scheduled, task.StartReason);
            }
        }

        [Fact]
        public void TaskAbortedWhilePendingIsStoppedAndNeverExecuted()
        {
            var task = new TaskRunningUntilAborted();
            var heldJobs = new HeldJobs();
            var tasks = new StaticTaskFactory();
            // HeldJobs is the task's job queue, so Run only hands it a job, and the test chooses
            // when that job runs.
            tasks.Tasks.Add("Update", new LazyTaskDescription(() => task, () => heldJobs));
            ITaskManager manager = new ThreadPooledTaskManager(tasks, tasks, new EmptyComponentLogger<ExecutionState>());
            // One operator serves the run, the abort and both state checks.
            var taskOperator = manager.GetTaskOperator("Update");

            taskOperator.Run(TaskStartReason.Manual);
            // The single job is still held in heldJobs, so no thread has entered Execute and the
            // state can only be Pending.
            Assert.Equal(ExecutionState.Pending, taskOperator.ExecutionState);
            // The abort comes while the job is still held.
            taskOperator.Abort();
            // Single also checks that exactly one job was queued. The job runs on a pool thread
            // with a 10 s cap, so if it did enter Execute it would block there without holding up
            // the test.
            System.Threading.Tasks.Task.Run(heldJobs.Single().Action).Wait(TimeSpan.FromSeconds(10));

            Assert.Equal(ExecutionState.Stopped, taskOperator.ExecutionState);
            // Started is still unset, which proves Execute was never called after the abort.
            Assert.False(task.Started.IsSet);
        }

        [Fact]
        public void UpdaterSettingsSavedAgainUnchangedKeepOnePlannerForEachTask()
        {
            // Settings for one run per hour, made by the subset type manager rather than loaded.
            var settings = new SubsetTypeManager().CreateObject<IAntivirusUpdaterTaskSubset>();
            settings.ScheduleType = FrequentScheduleType.Periodical;
            settings.PeriodicalSchedule.PeriodType = PeriodType.Hour;
            settings.PeriodicalSchedule.TimesPerPeriod = 1;
            // The provider names two task ids: the updater, and a bases-outdated notifier checked
            // at 10 hours.
            var schedules = new AntivirusUpdaterScheduleProvider { UpdaterId = "Update", BasesOutdatedNotifierId = "BasesOutdated", BasesOutdatedNotifierCheckTime = TimeSpan.FromHours(10) };
            schedules.AntivirusUpdaterTaskSubset = settings;
            var tasks = new StaticTaskFactory();
            // Both ids need task descriptions. No task starts, because PlannedTasks drops every
            // job it is given.
            tasks.Tasks.Add("Update", new LazyTaskDescription(() => new TaskRunningUntilAborted(), () => new ThreadPooledJobExecuteQueue()));
            tasks.Tasks.Add("BasesOutdated", new LazyTaskDescription(() => new TaskRunningUntilAborted(), () => new ThreadPooledJobExecuteQueue()));
            var planners = new PlannedTasks();

            // There are no fixed schedules, only the provider's. The using block disposes the
            // scheduler before the test ends.
            using (new ScheduleProviderDrivenScheduler(planners, new ThreadPooledTaskManager(tasks, tasks, new EmptyComponentLogger<ExecutionState>()),
                new TaskSchedule[0], new[] { schedules }, new CurrentTimeProvider()))
            {
                // Assigns the same, unchanged settings object again, as a save of unchanged
                // settings would.
                schedules.AntivirusUpdaterTaskSubset = settings;

                // Exactly the two ids, in this order. A planner made again for the repeated
                // assignment would show up as a third or fourth entry.
                Assert.Equal(new[] { "Update", "BasesOutdated" }, planners.TaskIds);
            }
        }

        /// <summary>
        /// The console's weekly schedule, set at 20:30 on Monday three hours behind UTC: it is kept as 23:30 UTC on
        /// the same Monday, and still shows Monday.
        /// </summary>
        [Fact]
        public void AWeeklyTimeSetBeforeMidnightUtcStaysOnItsDay()
        {
            // The stored schedule is in UTC: Monday at 18 h.
            var utcSchedule = new Enterprise.Scheduling.TimeZoneAwareScheduling.ScheduleDataHolders.WeeklyScheduleDataHolder { DayOfWeek = DayOfWeek.Monday, Hour = 18 };
            // The decorator shows the schedule for a time provider three hours behind UTC.
            var localSchedule = new Enterprise.Scheduling.TimeZoneAwareScheduling.WeeklyScheduleLocalTimeDecorator(utcSchedule, new CurrentTimeProvider(TimeSpan.FromHours(-3)));

            // Local 20:30 plus three hours is 23:30 UTC. That is still before midnight, so the UTC
            // day stays Monday.
            localSchedule.Hour = 20;
            localSchedule.Minute = 30;

            // The three UTC fields are compared as boxed values in one assertion, so each must
            // match in both type and value.
            Assert.Equal(new object[] { DayOfWeek.Monday, 23, 30 }, new object[] { utcSchedule.DayOfWeek, utcSchedule.Hour, utcSchedule.Minute });
            Assert.Equal(DayOfWeek.Monday, localSchedule.DayOfWeek);
        }

        /// <summary>
        /// Notes the task of each planner made; the planned jobs never run.
        /// </summary>
        private sealed class PlannedTasks : ITaskAwareDelayedJobExecuterFactory, IDelayedJobExecuter, ICancelableDelayedJob
        {
            public readonly List<string> TaskIds = new List<string>();

            /// <summary>
            /// Each call notes the id, duplicates included, and hands back this object as that
            /// task's planner.
            /// </summary>
            public IDelayedJobExecuter CreateDelayedJobExecuter(string taskId)
            {
                TaskIds.Add(taskId);
                return this;
            }

            /// <summary>
            /// The action is dropped, so no planned job ever runs; the cancel handle returned is
            /// this object.
            /// </summary>
            public ICancelableDelayedJob AddDelayedJob(TimeSpan delay, Action action)
            {
                return this;
            }

            public void Cancel()
            {
            }
        }

        /// <summary>
        /// A task whose Execute blocks until TryAbort, so the test controls how long it stays
        /// running.
        /// </summary>
        private sealed class TaskRunningUntilAborted : ITask
        {
            /// <summary>
            /// Set only by TryAbort. Once set it stays set, so any later Execute returns at once.
            /// </summary>
            private readonly System.Threading.ManualResetEventSlim _aborted = new System.Threading.ManualResetEventSlim();

            public readonly System.Threading.ManualResetEventSlim Started = new System.Threading.ManualResetEventSlim();
            public TaskStartReason StartReason;

            public void Execute(TaskStartReason taskStartReason)
            {
                StartReason = taskStartReason;
                Started.Set();
                // Blocks the executing thread until TryAbort.
                _aborted.Wait();
            }

            public void TryAbort()
            {
                _aborted.Set();
            }
        }

        /// <summary>
        /// Keeps the jobs it is given, so a test decides when they run.
        /// </summary>
        private sealed class HeldJobs : System.Collections.Generic.List<Job>, IJobExecuter
        {
            /// <summary>
            /// Forwards each job to the list's own Add, so the jobs wait in arrival order until the
            /// test runs them.
            /// </summary>
            void IJobExecuter.Add(Job job)
            {
                Add(job);
            }

            /// <summary>
            /// Held jobs are left as they are; disposing runs none of them.
            /// </summary>
            public void Dispose()
            {
            }
        }

        /// <summary>
        /// A clock standing 50 ms before a minute boundary, so a task planned every minute starts at once.
        /// </summary>
        private sealed class ClockJustBeforeAMinute : CurrentTimeProvider
        {
            public override DateTime GetCurrentUtcTime()
            {
                // Every call returns the same instant, so the scheduler's clock never advances
                // during a test.
                return new DateTime(2026, 1, 1, 10, 0, 59, 950, DateTimeKind.Utc);
            }
        }
    }

    /// <summary>
    /// The service's scheduled tasks, in the service container as Service.OnStart builds it. There is no
    /// licence here: the update tasks stop at the licence check and record its refusal.
    /// </summary>
    [Collection("Service container")]
    public class ServiceSchedulingTests : IClassFixture<ServiceSchedulingTests.StartedServiceWithBases>
    {
        private readonly IApplicationContext _services;
        private readonly IConfigurationManager _configManager;
        /// <summary>
        /// The task manager reached through the service's CoProvider.
        /// </summary>
        private readonly IRemoteTaskManager _taskManager;

        /// <summary>
        /// xUnit makes a new instance for each test, while the fixture starts the service once for
        /// the whole class.
        /// </summary>
        public ServiceSchedulingTests(StartedServiceWithBases service)
        {
            _services = service.Factory.ServiceContainer;
            _configManager = (IConfigurationManager)_services.GetObject("configManager");
            // COM's part: the service's CoProvider, as the console's DCOM activation would give it.
            _taskManager = new ComProviderAdapter(new Service.CoProvider()).GetService<IRemoteTaskManager>();
        }

        /// <summary>
        /// Clears the result an earlier update recorded in the bases' update status.
        /// </summary>
        internal static void ClearUpdateResult<TStatus>(IConfigurationManager configManager) where TStatus : class, IUpdateStatus
        {
            // Loads the status, changes the object CloneObject returns and saves that object.
            var status = new SubsetTypeManager().CloneObject(configManager.Load<TStatus>());
            // Null means no result yet, so a later wait for LicenseExpired can only be met by a
            // run that follows this call.
            status.ResultCode = null;
            configManager.Save(status);
        }

        [Fact]
        public void AnUpdateScheduleSavedInTheSettingsRunsTheUpdateTask()
        {
            // Cleared first, so the wait below passes only on this test's own run.
            ClearUpdateResult<IAntivirusUpdateStatusSubset>(_configManager);
            // Kept so finally can restore it, whatever the test's outcome.
            var saved = _configManager.Load<IAntivirusUpdaterTaskSubset>();
            var schedule = new SubsetTypeManager().CloneObject(saved);
            // Once per minute, so a run falls due within a minute of the save.
            schedule.ScheduleType = FrequentScheduleType.Periodical;
            schedule.PeriodicalSchedule.PeriodType = PeriodType.Minute;
            schedule.PeriodicalSchedule.TimesPerPeriod = 1;
            _configManager.Save(schedule);
            try
            {
                // The 90 s cover up to a minute before the run falls due, plus the run itself,
                // which ends at the licence check and records LicenseExpired.
                Assert.True(SpinWait.SpinUntil(() => _configManager.Load<IAntivirusUpdateStatusSubset>().ResultCode == ResultCode.LicenseExpired, TimeSpan.FromSeconds(90)));
                // Both lines must be in the same log file. ReadLogs reads files the service may
                // still hold open.
                Func<bool> logged = () => ServiceStartTests.ReadLogs("*.log").Any(log => log.Contains("Task Update_AvBasesUpdates started") && log.Contains("Task Update_AvBasesUpdates stopped"));
                Assert.True(SpinWait.SpinUntil(logged, TimeSpan.FromSeconds(10)));
            }
            finally
            {
                // Puts back the schedule that was loaded before the test.
                _configManager.Save(saved);
            }
        }

        [Fact]
        public void TheConsoleRunsAnUpdateTaskThroughThePublishedTaskManager()
        {
            // Cleared so the LicenseExpired checked below comes from this run.
            ClearUpdateResult<IAntispamUpdateStatusSubset>(_configManager);
            var update = new RemoteTaskOperator("AntispamUpdater", _taskManager);

            update.Run();

            // Stopped after Run means the run has ended; the test waits up to 30 s for it.
            Assert.True(SpinWait.SpinUntil(() => update.GetState().ExecutionState == ExecutionState.Stopped, TimeSpan.FromSeconds(30)));
            Assert.Equal(ResultCode.LicenseExpired, _configManager.Load<IAntispamUpdateStatusSubset>().ResultCode);
            // An unknown task id fails with a TaskException whose inner exception is
            // NotSupportedException.
            var refused = Assert.Throws<TaskException>(() => new RemoteTaskOperator("NoSuchTask", _taskManager).Run());
            Assert.IsType<NotSupportedException>(refused.InnerException);
        }

        /// <summary>
        /// A folder source saved in the settings is the one the service's own updater configuration container hands the
        /// updater. The task still stops at the licence check and records it; behind the check, an update with the
        /// container's settings copies the bases from that folder.
        /// </summary>
        [Fact]
        public void AFolderSourceSavedInTheSettingsIsTheOneTheUpdateTakesTheBasesFrom()
        {
            // A new folder name for each run. The N format gives 32 hex digits with no hyphens.
            var source = Path.Combine(Path.GetTempPath(), "UpdateSource-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(source);
            // The text differs from the "bases" that CreateBases writes, so the check at the end
            // shows the file came from this folder.
            File.WriteAllText(Path.Combine(source, "av.base"), "new bases");
            ClearUpdateResult<IAntivirusUpdateStatusSubset>(_configManager);
            var saved = _configManager.Load<IAntivirusUpdaterTaskSubset>();
            var settings = new SubsetTypeManager().CloneObject(saved);
            settings.UpdateSource = UpdateSourceUsagePolicy.UserSpecified;
            settings.UserSpecifiedSource = source;
            _configManager.Save(settings);
            try
            {
                // Read after the save, and it must already list the saved folder as its only
                // update source.
                var container = (IConfigurationContainer)_services.GetObject("antivirusUpdaterConfigurationContainer");
                Assert.Equal(new[] { source }, container.UpdateSettings.Sources);
                _taskManager.RunTask("AntivirusUpdater");
                Assert.True(SpinWait.SpinUntil(() => _configManager.Load<IAntivirusUpdateStatusSubset>().ResultCode == ResultCode.LicenseExpired, TimeSpan.FromSeconds(30)));

                // updated is the bool the delegate returns: whether the updater's poll reached Ok
                // within 30 s.
                var updated = ((IGuardedResource<IUpdaterService1Factory>)_services.GetObject("antivirusUpdaterServiceFactory")).InvokeWith(updaters =>
                {
                    // An updater made with the container's service settings and started with the
                    // container's application and update settings.
                    var updater = updaters.CreateUpdater(container.UpdaterServiceSettings).Updater;
                    updater.InitiateUpdate(container.ApplicationSettings, container.UpdateSettings);
                    return SpinWait.SpinUntil(() => updater.Poll().UpdateStatus == OperationStatus.Ok, TimeSpan.FromSeconds(30));
                });
                Assert.True(updated);
                // The file in the product's antivirus bases folder must now hold the source
                // folder's text.
                Assert.Equal("new bases", File.ReadAllText(Path.Combine(PathHelper.GetExecutingAssemblyDirectoryFullPath(), "data", "bases", "av", "Bases", "av.base")));
            }
            finally
            {
                // The settings go back first; then the folder is deleted recursively, with its
                // file.
                _configManager.Save(saved);
                Directory.Delete(source, true);
            }
        }

        [Fact]
        public void AReportScheduleSavedInTheSettingsRunsTheReportTaskUpToTheStorage()
        {
            var saved = _configManager.Load<IAntispamReportTemplateSubset>();
            var schedule = new SubsetTypeManager().CloneObject(saved);
            // Scheduled generation is turned on, daily, at the time of day 90 s from now in UTC.
            schedule.PerformScheduledGeneration = true;
            schedule.ScheduleType = StatisticsScheduleType.Daily;
            // Near midnight the sum wraps. At 23:59:00 UTC the time of day becomes 00:00:30, which
            // is still 90 s ahead.
            schedule.DailySchedule.SetTimeOfDay(DateTime.UtcNow.AddSeconds(90).TimeOfDay);
            _configManager.Save(schedule);
            try
            {
                // The task builds the report and adds it to the report storage, which keeps the report bodies in
                // SQL Server, not here: its error ends the run in the kernel log, and the service goes on.
                Func<bool> logged = () => ServiceStartTests.ReadLogs("*.log").Any(log => log.Contains("TaskId = AntispamReport") &&
                    log.Contains("SqlException") && log.Contains("ReportBuilderTask.Execute") && log.Contains("Task Report_Antispam stopped"));
                // The 180 s cover the 90 s delay plus building the report and the storage error.
                // All four texts must be in one log file.
                Assert.True(SpinWait.SpinUntil(logged, TimeSpan.FromSeconds(180)));
            }
            finally
            {
                _configManager.Save(saved);
            }
        }

        [Fact]
        public void TheMissingLicenceIsNotedInTheProductLog()
        {
            _taskManager.RunTask("LicenseNotInstalled");

            // Only the watchdog logs are searched for the notice.
            Func<bool> noted = () => ServiceStartTests.ReadLogs("watchdog*.log").Any(log => log.Contains("Licence notice: key"));
            Assert.True(SpinWait.SpinUntil(noted, TimeSpan.FromSeconds(30)));
        }

        /// <summary>
        /// The service started with bases in its data folder, so that its scanner processes come up and
        /// take the settings saved here.
        /// </summary>
        public sealed class StartedServiceWithBases : IDisposable
        {
            public StartedServiceWithBases()
            {
                // The bases are written before the start, so the service finds them in its data
                // folder.
                ServiceStartTests.CreateBases();
                Factory = ServiceStartTests.StartService();
            }

            public Service.ServiceProviderFactory Factory { get; private set; }

            public void Dispose()
            {
                // Stops the service and clears its singleton, so the next class in the collection
                // can start its own.
                ServiceStartTests.StopService(Factory);
            }
        }
    }
}
