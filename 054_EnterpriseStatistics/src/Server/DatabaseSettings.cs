/*
 * A settable holder for a database name and a database path.
 */
using System.Xml.Serialization;

namespace Enterprise.Statistics.Server
{
    public sealed class DatabaseSettings
    {
        public string DatabaseName
        {
            get; set;
        }

        public string DatabasePath
        {
            get; set;
        }
    }
}
