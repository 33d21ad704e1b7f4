// Stand-in for the statistics server's type library (namespace Statistics): the data access
// contracts the server calls back, implemented by 020 (Statistics.Dal) over SQL Server.
namespace Statistics
{
    public interface IStatisticsDal
    {
        IQueryProvider GetQueryProvider(string statisticsStream);
    }

    public interface IQueryProvider
    {
        IClearDbQuery ClearDbQuery { get; }
        IDeleteQuery DeleteQuery { get; }
        ISelectByTimeQuery SelectByTimeQuery { get; }
        IStoreQuery StoreQuery { get; }
        IUpdateQuery UpdateQuery { get; }
        INamedSelectQuery CreateNamedSelectQuery(string queryName);
        void BeginTransaction();
        void Commit();
        void Rollback();
    }

    public interface IClearDbQuery
    {
        void Execute(_FILETIME time);
    }

    public interface IDeleteQuery
    {
        void Execute(ulong id);
    }

    public interface ISelectByTimeQuery
    {
        Entry[] Execute(_FILETIME time);
    }

    public interface IStoreQuery
    {
        void Execute(_FILETIME time, Fields fieldSet);
    }

    public interface IUpdateQuery
    {
        void Execute(_FILETIME time, Entry entry);
    }

    public interface INamedSelectQuery
    {
        Entry[] Execute(_FILETIME dateFrom, _FILETIME dateTo, _FILETIME quantum);
    }
}
