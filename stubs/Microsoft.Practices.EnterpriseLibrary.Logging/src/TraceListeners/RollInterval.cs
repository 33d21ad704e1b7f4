// Stand-in for Enterprise Library Logging: RollInterval, how often a rolling log file starts anew.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    public enum RollInterval
    {
        None,
        Minute,
        Hour,
        Day,
        Week,
        Month,
        Year,
        Midnight
    }
}
