/*
 * File-stored ordered list of backup grid column settings, one entry per column record.
 */
using System.Collections.Generic;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    [FileStored]
    public interface IBackupViewAspectSubset
    {
        IList<IBackupGridColumnProperties> BackupGridColumnProperties { get; set; }
    }
}
