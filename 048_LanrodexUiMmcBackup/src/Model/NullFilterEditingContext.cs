/*
 * Supplies a do-nothing filter editing context through the shared Instance. It offers one
 * placeholder column, the same strict-equality condition for every data type, and a null-object
 * filter for every column and condition pair.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    public class NullFilterEditingContext : IFilterEditingContext
    {
        public static IFilterEditingContext Instance { get { return TheInstance; } }

        public ReadOnlyCollection<IColumnDescriptor> KnownColumns
        {
            // A new read-only list is built on each read, so no caller can change what a later
            // read returns.
            get { return new List<IColumnDescriptor> {NullColumnDescriptor.Instance}.AsReadOnly(); }
        }

        public IEnumerable<ConditionType> GetAppropriateConditionTypes(ColumnDataType dataType)
        {
            return new[] { TheCondition };
        }

        public IPropertyFilter CreateFilter(IColumnDescriptor column, ConditionType condition)
        {
            return new NullPropertyFilterObject();
        }

        private static readonly IFilterEditingContext TheInstance = new NullFilterEditingContext();
        private static readonly ConditionType TheCondition = new ConditionType("=", "=", ConditionSemantics.StrictEquality);
    }
}
