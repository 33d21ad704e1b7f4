using System;
using System.Data.Linq.Mapping;

namespace Statistics
{
    /// <summary>
    /// A row of the antivirus statistics: counts and sizes of scanned objects per time step,
    /// source, verdict, action and server.
    /// </summary>
    [Table(Name = "dbo.AntivirusStatisticsSchema_table")]
    public class AntivirusStatisticsSchema
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public ulong Id { get; set; }

        [Column]
        public DateTime Time { get; set; }

        [Column]
        public int Source { get; set; }

        [Column]
        public int Verdict { get; set; }

        [Column]
        public int Action { get; set; }

        [Column]
        public string ServerIdentifier { get; set; }

        [Column]
        public long Count { get; set; }

        [Column]
        public long Size { get; set; }
    }
}
