/*
 * Database checker that performs no check and always reports the databases as valid.
 */
using System;
using Enterprise.Updater.Tasks;

namespace Updater.BusinessRules.SecurityForExchange
{
    public class NothingDoingDatabaseChecker : IDatabaseChecker
    {
        #region IDatabaseChecker Members

        public Boolean CheckDatabases()
        {
            return true;
        }

        #endregion
    }
}
