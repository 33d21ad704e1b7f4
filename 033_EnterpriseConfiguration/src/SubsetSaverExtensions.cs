/*
 * Saves a subset and turns a ConfigurationException into a logged error and a false result; other
 * exceptions still propagate.
 */
using Enterprise.Common.Logging;

namespace Enterprise.Configuration
{
    public static class SubsetSaverExtensions
    {
        public static bool TrySave(this ISubsetSaver saver, IComponentLogger logger)
        {
            try
            {
                saver.Save();
                return true;
            }
            catch (ConfigurationException exc)
            {
                // Exception.ToString includes the message and stack trace in the log entry.
                logger.Write(EventSeverity.Error, exc.ToString());
                return false;
            }
        }
    }
}
