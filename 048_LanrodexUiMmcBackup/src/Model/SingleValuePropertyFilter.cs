/*
 * Exposes a filter's single value as a plain object, kept in the ExactValue slot of the inherited
 * FilterData holder. LikeConditionFactory reads this value through ISingleValuePropertyFilter.
 */
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Lanrodex.Ui.Mmc.Backup.Model.Persistency;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    public class SingleValuePropertyFilter : FilterBackedByUniversalFilterDataHolder, ISingleValuePropertyFilter
    {
        public object Value
        {
            get { return TypedValueToObject(FilterData.ExactValue); }
            set { ObjectToTypedValue(value, FilterData.ExactValue); }
        }

        public override IPropertyFilter TakeSnapshot()
        {
            // The copy shares ValueType but holds an immutable copy of FilterData, so edits made
            // here afterwards do not reach it.
            return new SingleValuePropertyFilter()
                {
                    ValueType = ValueType,
                    FilterData = new UniversalFilterDataHolderSnapshot(FilterData)
                };
        }
    }
}
