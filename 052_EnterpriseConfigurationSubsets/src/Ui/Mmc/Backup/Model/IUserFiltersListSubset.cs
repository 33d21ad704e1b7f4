/*
 * File-stored list of filter records for one server, identified by ServerName.
 */
using System.Collections.Generic;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    [FileStored]
    public interface IUserFiltersListSubset
    {
        string ServerName { get; set; }

        IList<IUniversalFilterDataHolder> Filters { get; set; }
    }
}
