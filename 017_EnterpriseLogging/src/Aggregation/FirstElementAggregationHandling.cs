namespace Enterprise.Logging.Aggregation {
    /// <summary>
    /// Chooses whether the first aggregated item is handled on its own or like the rest.
    /// </summary>
    public enum FirstElementAggregationHandling {
        HandleSeparetely,
        TreatAsOthers
    }
}
