using System.Xml;

namespace Enterprise.Statistics
{
    /// <summary>
    /// Provides statistics schemas.
    /// </summary>
    public interface IStatisticsSchemaProvider
    {
        /// <summary>
        /// Gets the metadata schema for statisctics.
        /// </summary>
        /// <value>The metadata schema.</value>
        XmlDocument MetadataSchema { get; }

        /// <summary>
        /// Gets the requests schema for statisctics.
        /// </summary>
        /// <value>The requests schema.</value>
        XmlDocument RequestsSchema { get; }
    }
}
