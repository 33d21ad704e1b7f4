namespace Enterprise.Configuration.BatchLoading {
    /// <summary>
    /// Represents an object that allows batch subset loading and configuration to custom values.
    /// </summary>
    public interface IBatchLoadable {
        /// <summary>
        /// Prepare the holder for batch loading
        /// </summary>
        void OnStartBatchLoading();
        
        /// <summary>
        /// Notify the holder that all necessary subsets are loaded
        /// </summary>        
        void OnBatchLoaded();
    }
}
