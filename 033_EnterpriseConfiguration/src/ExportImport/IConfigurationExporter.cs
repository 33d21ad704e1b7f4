using System;
using System.Collections.Generic;

namespace Enterprise.Configuration.ExportImport {
    /// <summary>
    /// Business interface implemented by object that performs the export user interface flow.
    /// </summary>
    public interface IConfigurationExporter {
        /// <summary>
        /// Exports the configuration subsets to file.
        /// </summary>
        /// <param name="exportingSubsets">The subsets that should be exported. The types should be given as XParameterSettings types.</param>
        /// <returns>Content of file containing exported subsets.</returns>
        string ExportConfiguration(IEnumerable<Type> exportingSubsets);
    }
}
