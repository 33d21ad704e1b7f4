namespace Enterprise.Backup.MetadataStore
{
    public enum StatisticsFunctions
    {
        /// <summary>
        /// None is the default value of this enum.
        /// </summary>
        None,
        Count,
        Max,
        Min,
        Sum,
        /// <summary>
        /// No aggregate: the bare column (it must be among the GroupByFields).
        /// </summary>
        NotNullValuesOnly
    }
}
