using System;

using BackupServices.ClientFacade;
using Enterprise.Common;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Lanrodex.Ui.Mmc.Backup.Utilities;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    // DESIGN: Some of the actions against the Interval filters take place here.
    //          For example conversion of DateTimes from local UI time to world coordinated universal time.
    //          That would not happen at the storage location level (IUniversalFilterDataHolder subset) because that's just generic data holder.
    //          That would not happen at the logical filter level (IPropertyFilter instance) because all logical filters are "local" to UI.
    public class IntervalConditionFactory : ILogicalPropertyConditionFactory
    {
        /// <summary>
        /// Flags choosing both bounds and whether each is inclusive; must be set to something other
        /// than Unknown before CreateCondition.
        /// </summary>
        public ScalarIntervalTypes IntervalType { get; set; }

        public BackupPropertyCondition CreateCondition(IColumnDescriptor column, IPropertyFilter filter)
        {
            Guard.CheckNotNull(column, "column");
            Guard.CheckTrue(IntervalType != ScalarIntervalTypes.Unknown, "IntervalConditionFactory requires a non-zero IntervalType to be specified.");

            // With both boundaries present, an interval filter is required; otherwise the filter
            // must be a single value filter.
            if ( (IntervalType & ScalarIntervalTypes.LeftBoundaryExists) == ScalarIntervalTypes.LeftBoundaryExists
              && (IntervalType & ScalarIntervalTypes.RightBoundaryExists) == ScalarIntervalTypes.RightBoundaryExists )
            {
                return CreateBetweenCondition(column, filter);
            }

            var singleValueFilter = filter as ISingleValuePropertyFilter;
            Guard.CheckTrue(singleValueFilter != null, "IntervalConditionFactory expects only ISingleValuePropertyFilter kind of filter for " + IntervalType);

            // With only the right boundary, the value becomes the upper limit.
            if ((IntervalType & ScalarIntervalTypes.LeftBoundaryExists) != ScalarIntervalTypes.LeftBoundaryExists)
            {
                return CreateLessThanCondition(column, singleValueFilter);
            }

            return CreateGreaterThanCondition(column, singleValueFilter);
        }

        private BackupPropertyCondition CreateBetweenCondition(IColumnDescriptor column, IPropertyFilter filter)
        {
            var intervalFilter = filter as IIntervalPropertyFilter;
            Guard.CheckTrue(intervalFilter != null, "IntervalConditionFactory with IntervalType = " + IntervalType + " expects only IIntervalPropertyFilter kind of filter.");

            var minValue = intervalFilter.MinValue;
            var maxValue = intervalFilter.MaxValue;

            // NOTE: Because user interface (DateTimeOffsetTextBlock) used to edit the filter expects a local time for input,
            //       we need to make a time conversion here whenever we are dealing with dates.
            if (column.DataType.BackingClrType == typeof(DateTime))
            {
                // Min stays at the entered time, but the max is pushed to the end of its day first
                // so a date only upper limit covers that whole day before the shift to UTC.
                if (minValue != null)
                    minValue = ((DateTime)minValue).ToUniversalTime();
                // A null bound is left as null for date columns.
                if (maxValue != null)
                    maxValue = ((DateTime)maxValue).GetLastSecondOfDayIfDateOnly().ToUniversalTime();
            }

            // Exclusion flags are the negation of the Included flags, so the same bound flag marks
            // inclusive and clear marks exclusive.
            return new BackupPropertyCondition
            {
                PropertyName = column.CultureNeutralName,
                ConditionType = BackupPropertyConditionType.IntervalCondition,

                MinValue = minValue,
                ExcludeMinValue = (IntervalType & ScalarIntervalTypes.LeftBoundaryIncluded) != ScalarIntervalTypes.LeftBoundaryIncluded,
                MaxValue = maxValue,
                ExcludeMaxValue = (IntervalType & ScalarIntervalTypes.RightBoundaryIncluded) != ScalarIntervalTypes.RightBoundaryIncluded
            };
        }

        private BackupPropertyCondition CreateGreaterThanCondition(IColumnDescriptor column, ISingleValuePropertyFilter singleValueFilter)
        {
            var value = singleValueFilter.Value;
            Guard.CheckTrue(value != null, "singleValueFilter.Value can not be null for GreaterThan condition.");

            // NOTE: Because user interface (DateTimeOffsetTextBlock) used to edit the filter expects a local time for input,
            //       we need to make a time conversion here whenever we are dealing with dates.
            if(column.DataType.BackingClrType == typeof(DateTime))
            {
                // The lower bound keeps its time of day; only the local to UTC shift applies.
                value = ((DateTime) value).ToUniversalTime();
            }

            return new BackupPropertyCondition
                       {
                           PropertyName = column.CultureNeutralName,
                           ConditionType = BackupPropertyConditionType.IntervalCondition,

                           MinValue = value,
                           ExcludeMinValue = (IntervalType & ScalarIntervalTypes.LeftBoundaryIncluded) != ScalarIntervalTypes.LeftBoundaryIncluded,

                           MaxValue = null,
                           ExcludeMaxValue = false
                       };
        }

        private BackupPropertyCondition CreateLessThanCondition(IColumnDescriptor column, ISingleValuePropertyFilter singleValueFilter)
        {
            var value = singleValueFilter.Value;
            Guard.CheckTrue(value != null, "singleValueFilter.Value can not be null for GreaterThan condition.");

            // NOTE: Because user interface (DateTimeOffsetTextBlock) used to edit the filter expects a local time for input,
            //       we need to make a time conversion here whenever we are dealing with dates.
            if (column.DataType.BackingClrType == typeof(DateTime))
            {
                // The upper bound is extended to 23:59:59 when date only, then converted to UTC,
                // matching CreateBetweenCondition.
                value = ((DateTime)value).GetLastSecondOfDayIfDateOnly().ToUniversalTime();
            }

            return new BackupPropertyCondition
                       {
                           PropertyName = column.CultureNeutralName,
                           ConditionType = BackupPropertyConditionType.IntervalCondition,

                           MinValue = null,
                           ExcludeMinValue = false,

                           MaxValue = value,
                           ExcludeMaxValue = (IntervalType & ScalarIntervalTypes.RightBoundaryIncluded) != ScalarIntervalTypes.RightBoundaryIncluded                                
                       };
        }
    }
}
