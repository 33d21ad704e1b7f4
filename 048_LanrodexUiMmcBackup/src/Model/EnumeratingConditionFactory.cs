/*
 * Builds a backend condition from an enumerating property filter, listing the selected entry IDs
 * under the column's culture-neutral name.
 */
using System.Linq;
using BackupServices.ClientFacade;
using Enterprise.Common;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	public class EnumeratingConditionFactory : ILogicalPropertyConditionFactory
	{
		public BackupPropertyCondition CreateCondition(IColumnDescriptor column, IPropertyFilter filter)
		{
			Guard.CheckNotNull(column, "column");
			var enumeratingFilter = filter as IEnumeratingPropertyFilter;
			// Any filter that is not an IEnumeratingPropertyFilter, null included, fails this
			// guard.
			Guard.CheckTrue(enumeratingFilter != null, "EnumeratingConditionFactory expects only IEnumeratingPropertyFilter kind of filter.");
			// A null selection becomes an empty array, so the condition then lists no values.
			var selectedIds = enumeratingFilter.SelectedEntries ?? Enumerable.Empty<int>();
			var condition = new BackupPropertyCondition
				{
					PropertyName = column.CultureNeutralName,
					ConditionType = BackupPropertyConditionType.EnumeratingCondition,
					ListedValues = selectedIds.ToArray()
				};
			return condition;
		}
	}
}
