// Stand-in for the statistics server's type library (namespace Statistics): the logic errors the
// server reports through IStatsLogger.LogLogicError.
namespace Statistics
{
    public enum LogicErrorCode
    {
        NotInitialized = 1,
        AlreadyInitialized = 2,
        InvalidFormat = 3,
    }
}
