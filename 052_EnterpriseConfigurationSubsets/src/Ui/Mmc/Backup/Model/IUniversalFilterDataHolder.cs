/*
 * File-stored description of one filter. It holds the filter kind, column and condition names, an
 * exact value, minimum and maximum bounds, and a collection of listed integers, with no validators
 * linking them.
 */
using System.Collections.Generic;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    [FileStored]
    public interface IUniversalFilterDataHolder
    {
        string FilterType { get; set; }

        string ColumnName { get; set; }

        string ConditionName { get; set; }

        IStrictlyTypedValue ExactValue { get; set; }

        IStrictlyTypedValue MinValue { get; set; }

        IStrictlyTypedValue MaxValue { get; set; }

        ICollection<int> ListedValues { get; set; }
    }
}
