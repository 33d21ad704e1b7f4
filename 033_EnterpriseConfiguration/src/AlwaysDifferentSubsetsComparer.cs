namespace Enterprise.Configuration
{
    /// <summary>
    /// An <see cref="ISubsetsComparer"/> which always determines that subsets are different.
    /// </summary>
    public sealed class AlwaysDifferentSubsetsComparer : ISubsetsComparer
    {
        /// <summary>
        /// Returns false.
        /// </summary>
        /// <remarks>
        /// The result is <c>false</c> even if <c>Object.ReferenceEquals(first, second)</c> is <c>true</c>.
        /// This behavior emulates subsets which never report they are equal.
        /// </remarks>
        public bool AreSubsetsEqual(object first, object second)
        {
            // Returning false unconditionally makes callers treat every comparison as a change, so
            // anything gated on equality always runs.
            return false;
        }
    }
}
