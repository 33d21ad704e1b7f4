using Enterprise.Common.Logging;

namespace BackupServices.ClientFacade
{
    /// <summary>
    /// Order sets the numeric values; append new entries.
    /// </summary>
    public enum BackupLogEventType
    {
        ObjectAdded,
        ObjectDeleted,
        ObjectSentToAnalysis,
        ObjectSentToRecipients,
        ErrorOccured,
        DatabaseUpgradingStarted,
        DatabaseWasSuccessfullyUpgraded
    }
}
