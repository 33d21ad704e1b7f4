/*
 * Carries the output of a statistics calculation. A result holds an array of fields, and each
 * field pairs the requested StatisticsCalculationField with its computed value. Both constructors
 * reject a null argument.
 */
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore
{
    public class StatisticsCalculationResult
    {
        private readonly StatisticsCalculationResultField[] _statisticsCalculationResultFields;

        public StatisticsCalculationResult(StatisticsCalculationResultField[] statisticsCalculationResultFields)
        {
            _statisticsCalculationResultFields = Guard.GetNotNull(statisticsCalculationResultFields, "statisticsCalculationResultFields");
        }

        public StatisticsCalculationResultField[] StatisticsCalculationResultFields
        {
            get { return _statisticsCalculationResultFields; }
        }
    }

    public class StatisticsCalculationResultField
    {
        private readonly StatisticsCalculationField _statisticsCalculationField;
        private readonly object _result;

        public StatisticsCalculationResultField(StatisticsCalculationField statisticsCalculationField, object result)
        {
            _statisticsCalculationField = Guard.GetNotNull(statisticsCalculationField, "statisticsCalculationField");
            // Unlike the field description, the computed value is not checked, so Result may be
            // null.
            _result = result;
        }

        public StatisticsCalculationField StatisticsCalculationField
        {
            get { return _statisticsCalculationField; }
        }

        public object Result
        {
            get { return _result; }
        }
    }
}
