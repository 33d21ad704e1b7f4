/*
 * Looks up the result of one statistics field inside a statistics calculation result, either by
 * field name and statistics function or by a prepared field, and converts that result to a
 * requested type. The name-based overload builds a field object and defers to the field-based
 * overload.
 */
using Enterprise.Common;
using System;
using System.Linq;

namespace Enterprise.Backup.MetadataStore
{
    public static class ExtentionMethods
    {
        public static StatisticsCalculationResultField FindResultField(this StatisticsCalculationResult statisticsCalculationResult, string fieldName, StatisticsFunctions statisticsFunction)
        {
            Guard.CheckNotNull(statisticsCalculationResult, "statisticsCalculationResult");
            Guard.CheckNotNull(fieldName, "fieldName");

            return statisticsCalculationResult.FindResultField(new StatisticsCalculationField(fieldName, statisticsFunction));
        }

        public static StatisticsCalculationResultField FindResultField(this StatisticsCalculationResult statisticsCalculationResult, StatisticsCalculationField field)
        {
            Guard.CheckNotNull(statisticsCalculationResult, "statisticsCalculationResult");
            Guard.CheckNotNull(field, "field");

            // Single throws when no field equals the requested one and also when more than one
            // does, so each field must appear exactly once in the result.
            return statisticsCalculationResult.StatisticsCalculationResultFields.Single(it => it.StatisticsCalculationField.Equals(field));
        }

        public static T GetFieldResult<T>(this StatisticsCalculationResult statisticsCalculationResult, StatisticsCalculationField field)
        {
            // Convert.ChangeType throws when the stored result cannot be converted to T, for
            // example when it does not implement IConvertible.
            return (T)Convert.ChangeType(statisticsCalculationResult.FindResultField(field).Result, typeof(T));
        }
    }

}
