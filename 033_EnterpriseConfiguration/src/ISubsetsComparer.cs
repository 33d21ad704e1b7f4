namespace Enterprise.Configuration {
    /// <summary>
    /// Represents an service that is able to compare two instances of subsets.
    /// It makes sense to implement it to prevent unnecessary UpdateNotification when 
    /// Save() method is called.
    /// </summary>
    public interface ISubsetsComparer {
        /// <summary>Verifies that two subsets are equal from configuration perspective</summary>
        /// <param name="first">The first subset to compare</param>
        /// <param name="second">The second subset to compare</param>
        /// <returns>True if subsets are equal, otherwise false</returns>
        bool AreSubsetsEqual(object first, object second);
    }
}
