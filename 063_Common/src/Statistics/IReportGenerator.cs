namespace Common.Statistics
{
    /// <summary>
    /// Builds a report now, stores it and sends it as its settings say.
    /// </summary>
    public interface IReportGenerator
    {
        void Build(QuickReportSettings settings);
    }
}
