/*
 * File-stored grid column settings (name, visibility and display order) with no defaults.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    [FileStored]
    public interface IBackupGridColumnProperties
    {
        string ColumnName { get; set; }

        bool IsVisible { get; set; }

        int DisplayOrder { get; set; }
    }
}
