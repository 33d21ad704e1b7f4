/*
 * Holds the inputs of a statistics query: which fields to aggregate, the filter that metadata must
 * match, and the fields to group by. The three constructors chain into the last one, filling in
 * defaults of an EverythingMatchExpression filter and an empty group-by array. Every property
 * setter rejects null, so none of the three values can become null after construction.
 */
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore
{
    public class StatisticsCalculationParameters
    {
        private MetadataFilteringExpression _metadataFilteringExpression;
        private StatisticsCalculationField[] _statisticsCalculationFields;
        private string[] _groupByFields;

        /// <summary>
        /// With only the fields given, the filter defaults to EverythingMatchExpression, so all
        /// metadata is counted, and the next constructor adds an empty group-by array.
        /// </summary>
        public StatisticsCalculationParameters(StatisticsCalculationField[] statisticsCalculationFields)
            : this(statisticsCalculationFields, new EverythingMatchExpression())
        {
        }

        public StatisticsCalculationParameters(
            StatisticsCalculationField[] statisticsCalculationFields,
            MetadataFilteringExpression metadataFilteringExpression)
            : this(statisticsCalculationFields, metadataFilteringExpression, new string[0])
        {
        }

        public StatisticsCalculationParameters(StatisticsCalculationField[] statisticsCalculationFields,
                                     MetadataFilteringExpression metadataFilteringExpression,
                                     string[] groupByFields)
        {
            MetadataFilteringExpression = Guard.GetNotNull(metadataFilteringExpression, "metadataFilteringExpression");
            StatisticsCalculationFields = Guard.GetNotNull(statisticsCalculationFields, "statisticsCalculationFields");
            // This assignment goes through the property, so the setter's null check applies;
            // passing null group-by fields throws just like the other two arguments.
            GroupByFields = groupByFields;
        }

        /// <summary>
        /// <see cref="MetadataFilteringExpression"/> which metadata must match 
        /// to be used for retrieving statistics results.
        /// </summary>
        public MetadataFilteringExpression MetadataFilteringExpression
        {
            get { return _metadataFilteringExpression; }
            set { _metadataFilteringExpression = Guard.GetNotNull(value, "MetadataFilteringExpression"); }
        }

        public string[] GroupByFields
        {
            get { return _groupByFields; }
            set { _groupByFields = Guard.GetNotNull(value, "GroupByFields"); }
        }

        public StatisticsCalculationField[] StatisticsCalculationFields
        {
            get { return _statisticsCalculationFields; }
            set { _statisticsCalculationFields = Guard.GetNotNull(value, "StatisticsCalculationFields"); }
        }
    }
}
