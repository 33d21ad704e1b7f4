/*
 * Carries an update progress percentage; the parameterless constructor leaves it at 0, and no
 * range is enforced.
 */
namespace Enterprise.Configuration.Subsets.Updates
{
    public sealed class ProgressInfo
    {
        public ProgressInfo()
        {
        }

        public ProgressInfo(int percentage)
        {
            Percentage = percentage;
        }

        public int Percentage { get; set; }

        /// <summary>
        /// A percentage of 42 gives percentage=42.
        /// </summary>
        public override string ToString()
        {
            return string.Format("percentage={0}", Percentage);
        }
    }
}
