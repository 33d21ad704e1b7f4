using System.Data;

namespace Statistics.Dal
{
    /// <summary>
    /// Hands out the connection to the statistics database, already open.
    /// </summary>
    public interface IDbConnectionProvider
    {
        IDbConnection GetOpenedConnection();
    }
}
