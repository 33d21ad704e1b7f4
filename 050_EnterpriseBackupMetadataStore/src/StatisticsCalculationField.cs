using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore
{
    /// <summary>
    /// Pairs a field name with the aggregate function to apply; it has value equality, so it can be
    /// used as a dictionary key.
    /// </summary>
    public class StatisticsCalculationField
    {
        private readonly string _fieldName;
        private readonly StatisticsFunctions _statisticsFunction;

        public StatisticsCalculationField(string fieldName, StatisticsFunctions statisticsFunction)
        {
            // Only null is rejected; an empty name is accepted, which is meant for Count.
            _fieldName = Guard.GetNotNull(fieldName, "fieldName");
            _statisticsFunction = statisticsFunction;
        }

        public StatisticsFunctions StatisticsFunction
        {
            get { return _statisticsFunction; }
        }

        /// <summary>
        /// Name of the field being calculated for statistics. It could be a valid 
        /// metadata fields name, i.e. it can contain "." to indicate deeper structures.
        /// This property could be empty only if StatisticsFunction is <see cref="StatisticsFunctions.Count"/>.
        /// </summary>
        public string FieldName
        {
            get { return _fieldName; }
        }

        #region Equality -----------------------------

        public bool Equals(StatisticsCalculationField other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Name comparison is ordinal and case-sensitive.
            return Equals(other._fieldName, _fieldName) && Equals(other._statisticsFunction, _statisticsFunction);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof (StatisticsCalculationField)) return false;
            return Equals((StatisticsCalculationField) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The multiply by 397 before the XOR stops equal name and function hashes from
                // cancelling each other.
                return ((_fieldName != null ? _fieldName.GetHashCode() : 0)*397) ^ _statisticsFunction.GetHashCode();
            }
        }

        #endregion
    }
}
