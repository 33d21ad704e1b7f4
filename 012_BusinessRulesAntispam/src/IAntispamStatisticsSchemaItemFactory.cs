using BusinessRules.Antispam.Statistics;
using Exchange.Scanning.Antispam.Interfaces;

namespace BusinessRules.Antispam
{
    /// <summary>
    /// This interface describes an antispam statistics schema element factory.
    /// </summary>
    public interface IAntispamStatisticsSchemaItemFactory
    {
        /// <summary>
        /// Creates an antispam statistics schema element.
        /// </summary>
        /// <param name="verdict">The verdict/status you want to create a statistics item for.</param>
        /// <param name="messageSize">Size of the message in bytes.</param>
        /// <returns>A new <see cref="AntispamStatisticsSchema"/> object.</returns>
        AntispamStatisticsSchema CreateAntispamStatisticsSchemaItem(KasStatus verdict, ulong messageSize);
    }
}
