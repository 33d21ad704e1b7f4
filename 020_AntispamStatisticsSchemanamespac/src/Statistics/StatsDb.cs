/*
 * Exposes a LINQ to SQL DataContext with tables for antivirus, virus-detected and antispam
 * statistics rows.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Statistics
{
    public class StatsDb : DataContext
    {
        /// <summary>
        /// Static, so every context built by the first two constructors shares one mapping read
        /// from attributes on the entity classes.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        public StatsDb(string connection) :
            base(connection, mappingSource)
        {
        }

        public StatsDb(IDbConnection connection) :
            base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Here the parameter hides the static field, letting callers supply their own mapping.
        /// </summary>
        public StatsDb(string connection, MappingSource mappingSource) :
            base(connection, mappingSource)
        {
        }

        public StatsDb(IDbConnection connection, MappingSource mappingSource) :
            base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Each table property just calls GetTable&lt;T&gt;, so queries built from it run through
        /// this context's connection.
        /// </summary>
        public Table<AntivirusStatisticsSchema> AntivirusStatisticsSchema
        {
            get
            {
                return this.GetTable<AntivirusStatisticsSchema>();
            }
        }

        public Table<VirusDetectedStatisticsSchema> VirusDetectedStatisticsSchema
        {
            get
            {
                return this.GetTable<VirusDetectedStatisticsSchema>();
            }
        }

        public Table<AntispamStatisticsSchema> AntispamStatisticsSchema
        {
            get
            {
                return this.GetTable<AntispamStatisticsSchema>();
            }
        }
    }
}
