namespace Enterprise.Configuration {
    /// <summary>
    /// Enumerates the types of events that can happen in subset type manager
    /// </summary>
    public enum SubsetTypeManagerEventType {
        /// <summary>Indicates that a code generation warning event happened in subset type manager</summary>
        CodeGenerationWarning
    }
}
