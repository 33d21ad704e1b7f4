namespace Common.Dashboard
{
    /// <summary>
    /// Counts of scanned objects by verdict category; Other is what falls in none of the three.
    /// </summary>
    public class VerdictStatistics
    {
        public VerdictStatistics()
        {
        }

        public VerdictStatistics(ulong total, ulong bad, ulong good, ulong @unchecked)
        {
            Total = total;
            Bad = bad;
            Good = good;
            Unchecked = @unchecked;
        }

        public ulong Total { get; set; }

        public ulong Bad { get; set; }

        public ulong Good { get; set; }

        public ulong Unchecked { get; set; }

        public ulong Other
        {
            get { return Total - Bad - Good - Unchecked; }
        }

        public static VerdictStatistics operator +(VerdictStatistics first, VerdictStatistics second)
        {
            return new VerdictStatistics(
                first.Total + second.Total, first.Bad + second.Bad, first.Good + second.Good, first.Unchecked + second.Unchecked);
        }
    }
}
