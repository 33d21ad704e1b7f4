/*
 * Exposes an interval filter's lower and upper bounds as plain objects. Each bound is kept in the
 * MinValue or MaxValue typed slot of the inherited FilterData holder, using the base class
 * conversion helpers.
 */
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Lanrodex.Ui.Mmc.Backup.Model.Persistency;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    public class IntervalPropertyFilter : FilterBackedByUniversalFilterDataHolder, IIntervalPropertyFilter
    {
        public object MinValue
        {
            get { return TypedValueToObject(FilterData.MinValue); }
            set { ObjectToTypedValue(value, FilterData.MinValue); }
        }

        public object MaxValue
        {
            get { return TypedValueToObject(FilterData.MaxValue); }
            set { ObjectToTypedValue(value, FilterData.MaxValue); }
        }

        public override IPropertyFilter TakeSnapshot()
        {
            // The copy keeps ValueType but wraps FilterData in an immutable snapshot, so later
            // edits to this filter's holder do not reach the returned filter.
            return new IntervalPropertyFilter()
                {
                    ValueType = ValueType,
                    FilterData = new UniversalFilterDataHolderSnapshot(FilterData)
                };
        }
    }
}
