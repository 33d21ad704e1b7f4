namespace Common.Dashboard
{
    /// <summary>
    /// Counts of scanned objects by verdict. Total also counts verdicts that are in none of the
    /// three groups; those make up Other.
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

        /// <summary>
        /// What Total holds beyond the three groups; zero where the groups overlap and sum past it.
        /// </summary>
        public ulong Other
        {
            get
            {
                var grouped = Bad + Good + Unchecked;
                return Total > grouped ? Total - grouped : 0;
            }
        }

        public static VerdictStatistics operator +(VerdictStatistics first, VerdictStatistics second)
        {
            return new VerdictStatistics(first.Total + second.Total, first.Bad + second.Bad, first.Good + second.Good, first.Unchecked + second.Unchecked);
        }
    }
}
