/*
 * Fills a blank view-aspect subset with the default grid column layout: eighteen columns in
 * display order, five of which start visible (FromAddress, ToAddresses, Subject, Verdict,
 * TimeReceived). BuildCode makes one AddBackupGridColumnProperty call per column. The helper
 * derives each entry's DisplayOrder from how many entries the list already holds, so the order of
 * the calls is the column order.
 */
using Enterprise.Configuration.DefaultValues;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model.Persistency
{
    public class BackupViewAspectSubsetDefaultValuesProvider : SubsetBuilderBase<IBackupViewAspectSubset>
    {
        protected override IBackupViewAspectSubset BuildCode(IBackupViewAspectSubset blankInstance)
        {
            Enterprise.Common.Guard.CheckNotNull(blankInstance, "blankInstance");

            // Reordering these calls reorders the default columns. The names are the same eighteen
            // keys that QuarantineColumns maps to localized headers.
            AddBackupGridColumnProperty(blankInstance, "FromAddress", true);
            AddBackupGridColumnProperty(blankInstance, "ToAddresses", true);
            AddBackupGridColumnProperty(blankInstance, "CcAddresses", false);
            AddBackupGridColumnProperty(blankInstance, "Subject", true);
            AddBackupGridColumnProperty(blankInstance, "Source", false);
            AddBackupGridColumnProperty(blankInstance, "Verdict", true);
            AddBackupGridColumnProperty(blankInstance, "TimeReceived", true);
            AddBackupGridColumnProperty(blankInstance, "TimeSent", false);
            AddBackupGridColumnProperty(blankInstance, "Size", false);
            AddBackupGridColumnProperty(blankInstance, "RoundedSize", false);
            AddBackupGridColumnProperty(blankInstance, "Virus", false);
            AddBackupGridColumnProperty(blankInstance, "Path", false);
            AddBackupGridColumnProperty(blankInstance, "Type", false);
            AddBackupGridColumnProperty(blankInstance, "EngineDatabaseCreationTime", false);
            AddBackupGridColumnProperty(blankInstance, "ObjectName", false);
            AddBackupGridColumnProperty(blankInstance, "ServerHostName", false);
            AddBackupGridColumnProperty(blankInstance, "VirtualServerName", false);
            AddBackupGridColumnProperty(blankInstance, "ClusterName", false);

            return blankInstance;
        }

        private void AddBackupGridColumnProperty(IBackupViewAspectSubset subset, string columnName, bool isVisible)
        {
            var columnProperty = SubsetCreator.CreateObject<IBackupGridColumnProperties>();
            columnProperty.ColumnName = columnName;
            columnProperty.IsVisible = isVisible;
            // Taking Count before Add gives a zero-based position. If the list starts empty,
            // FromAddress gets 0, ToAddresses gets 1 and ClusterName gets 17.
            columnProperty.DisplayOrder = subset.BackupGridColumnProperties.Count;
            subset.BackupGridColumnProperties.Add(columnProperty);
        } 
    }
}
