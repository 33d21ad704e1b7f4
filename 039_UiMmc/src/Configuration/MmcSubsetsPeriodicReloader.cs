/*
 * Sets up the base subset reloader, built from the given event raiser and delayed-job executer, so
 * it periodically reloads the mailbox clustering mode subset.
 */
using System;
using Configuration.SecurityForExchange;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Common.Threading;

namespace Ui.Mmc.Configuration
{
  public class MmcSubsetsPeriodicReloader : SubsetsPeriodicReloader
  {
    public MmcSubsetsPeriodicReloader(ISubsetUpdatedEventRaiser eventRaiser, IDelayedJobExecuter delayedJobExecuter)
      : base(eventRaiser, delayedJobExecuter)
    {
      // The interval is one minute.
      SetPeriodicSubsetReloading(typeof (IMailboxClusteringModeSubset), TimeSpan.FromMinutes(1));
    }
  }
}
