/*
 * Event kinds the backup code logs under, followed by a second set of names that alias the first.
 */
using Enterprise.Common.Logging;

namespace BackupServices.ClientFacade
{
    public enum BackupLogEventType
    {
        ObjectAdded,
        ObjectDeleted,
        ObjectSentToAnalysis,
        ObjectSentToRecipients,
        ErrorOccured,
        DatabaseUpgradingStarted,
        DatabaseWasSuccessfullyUpgraded,

        // The names the backup adapters (045) log under.
        ObjectStatusChanged = ObjectAdded,
        /// <summary>
        /// An alias shares its target's value, so an entry logged as Delete cannot be told apart
        /// from ObjectDeleted.
        /// </summary>
        Delete = ObjectDeleted,
        SendToAnalysis = ObjectSentToAnalysis,
        Export = ObjectSentToRecipients,
        Error = ErrorOccured
    }
}
