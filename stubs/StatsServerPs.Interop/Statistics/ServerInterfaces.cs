// Stand-in for the statistics server's type library (namespace Statistics): the server's own
// interfaces and the logger it calls back, declared from their callers in 007 and 054.
namespace Statistics
{
    public interface IStatsLogger
    {
        void LogLogicError(LogicErrorCode errorCode);
        void LogSQLError(string errorText);
        void LogDBError(int errorCode);
        void LogCannotAddStats(string componentName);
        void LogCannotRegisterStats();
        void LogStatsRegisterd(string componentName);
        void LogCannotRegisterRequests();
        void LogRequestFailed(string componentName);
        void LogDbClearStart();
        void LogDbClearSuccess();
    }

    public interface IStatsServerMgr
    {
        void Init(IStatsLogger logger, string formatXml, IStatisticsDal statisticsDal);
        void Shutdown();
    }

    public interface IStatsPutter
    {
        void PutData(string componentName, _FILETIME time, object data);
    }

    public interface IStatsGetter
    {
        void RequestStats(string requestId, PeriodInfo periodInfo, out string xml);
    }

    public interface IClearStats
    {
        void Clear();
    }

    public interface IStatsServerCfg
    {
        void SetStoragePeriod(uint days);
    }

    public interface IStatsRequests
    {
        void RegisterRequests(string requestsFormat);
    }
}
