using System;
using System.Data.Linq.Mapping;

namespace Statistics
{
    /// <summary>
    /// A row of the detected-virus statistics: detections per time step, virus name and server.
    /// </summary>
    [Table(Name = "dbo.VirusDetectedStatisticsSchema_table")]
    public class VirusDetectedStatisticsSchema
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public ulong Id { get; set; }

        [Column]
        public DateTime Time { get; set; }

        [Column]
        public string VirusName { get; set; }

        [Column]
        public string ServerIdentifier { get; set; }

        [Column]
        public long Count { get; set; }
    }
}
