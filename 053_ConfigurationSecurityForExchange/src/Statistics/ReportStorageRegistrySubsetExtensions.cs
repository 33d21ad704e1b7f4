namespace Configuration.SecurityForExchange.Statistics
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Extensions of <see cref="IReportStorageRegistrySubset"/>.
    /// </summary>
    public static class ReportStorageRegistrySubsetExtensions
    {
        /// <summary>
        /// Similar to <see cref="IReportStorageRegistrySubset.ReportsReadOnly"/>,
        /// but checks registrySubset and its "reports" collection for null.
        /// Returns non-null list of reports. 
        /// </summary>
        /// <param name="registrySubset"></param>
        /// <returns></returns>
        public static IEnumerable<ReportDescriptor> GetReportsSafely(this IReportStorageRegistrySubsetBase registrySubset)
        {
            // Both a null subset and a null Reports collection yield an empty sequence, so callers
            // can enumerate without checking. When Reports exists, the live collection is
            // returned, not a copy.
            return
                (registrySubset == null || registrySubset.Reports == null)
                    ? Enumerable.Empty<ReportDescriptor>()
                    : registrySubset.Reports;
        }

        /// <summary>
        /// Clears the collection of reports in the registry. Accounts for null values.
        /// </summary>
        /// <param name="registrySubset"></param>
        public static void ClearReportsSafely(this IReportStorageRegistrySubsetBase registrySubset)
        {
            // A null subset or a null Reports collection makes this a no-op rather than throwing.
            if (registrySubset == null || registrySubset.Reports == null)
                return;
            registrySubset.Reports.Clear();
        }
    }
}
