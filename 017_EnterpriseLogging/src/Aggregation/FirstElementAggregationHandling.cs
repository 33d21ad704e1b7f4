namespace Enterprise.Logging.Aggregation {
    /// <summary>
    /// Chooses whether the first aggregated item is handled on its own or like the rest.
    /// </summary>
    public enum FirstElementAggregationHandling {
        HandleSeparetely,
        TreatAsOthers,

        /// <summary>
        /// The first item waits for the grouper's period like the others: the name the watchdog's
        /// logging container uses for TreatAsOthers.
        /// </summary>
        UseGrouperTime = TreatAsOthers
    }
}
