/*
 * File-stored named filter whose body is an ordered list of filter records.
 */
using System.Collections.Generic;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    [FileStored]
    public interface IUserFilterSubset
    {
        string Name { get; set; }

        IList<IUniversalFilterDataHolder> Body { get; set; }
    }
}
