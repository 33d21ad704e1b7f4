/*
 * Declares a contract whose one method reports a database check as a boolean.
 */
namespace Enterprise.Updater.Tasks
{
    public interface IDatabaseChecker
    {
        bool CheckDatabases();
    }
}
