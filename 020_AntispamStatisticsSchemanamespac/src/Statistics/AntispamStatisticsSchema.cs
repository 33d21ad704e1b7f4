using System;
using System.Data.Linq.Mapping;

namespace Statistics
{
    /// <summary>
    /// A row of the antispam statistics: counts and sizes of scanned messages per time step,
    /// verdict and server.
    /// </summary>
    [Table(Name = "dbo.AntispamStatisticsSchema_table")]
    public class AntispamStatisticsSchema
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public ulong Id { get; set; }

        [Column]
        public DateTime Time { get; set; }

        [Column]
        public int Verdict { get; set; }

        [Column]
        public string ServerIdentifier { get; set; }

        [Column]
        public long Count { get; set; }

        [Column]
        public long Size { get; set; }
    }
}
