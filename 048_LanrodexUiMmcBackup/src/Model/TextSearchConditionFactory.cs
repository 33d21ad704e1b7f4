/*
 * Turns a single-value filter into a text-search condition for the backup service.
 */
using System;

using Enterprise.Common;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    public class TextSearchConditionFactory : ILogicalPropertyConditionFactory
    {
        public BackupServices.ClientFacade.BackupPropertyCondition CreateCondition(IColumnDescriptor column, IPropertyFilter filter)
        {
            // Any other kind of filter, or a null value, fails the guards before a condition is
            // built.
            var singleValueFilter = filter as ISingleValuePropertyFilter;
            Guard.CheckTrue(singleValueFilter != null, "TextSearchConditionFactory expects only ISingleValuePropertyFilter kind of filter.");
            Guard.CheckTrue(singleValueFilter.Value != null, "TextSearchConditionFactory expects only nonempty text to search.");

            // The column argument is never read and PropertyName is left empty. The search text
            // goes in ExactValue, with Equality set to true.
            return new BackupServices.ClientFacade.BackupPropertyCondition
            {
                PropertyName = String.Empty,
                ConditionType = BackupServices.ClientFacade.BackupPropertyConditionType.TextSearchCondition,

                Equality = true,
                ExactValue = singleValueFilter.Value
            };
        }
    }
}
