/*
 * Keeps, for each server name, the list of user filters held in a shared collection of per-server
 * subsets. A subset is created and saved the first time a server is asked for. The caller passes
 * the collection in, it is mutated in place, and the saver persists it right after each addition.
 */
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model.Persistency
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "Not designed to represent a collection.")]
    public class ServerNameToUserFiltersMap
    {
        private readonly IObjectCreator _objectFactory;
        private readonly ISubsetSaver _subsetSaver;
        private readonly ICollection<IUserFiltersListSubset> _userFiltersListsForAllServers;

        public ServerNameToUserFiltersMap(IObjectCreator objectFactory, ISubsetSaver subsetSaver, ICollection<IUserFiltersListSubset> userFiltersListsForAllServers)
        {
            AdvancedGuard.CheckValuesNotNull(
                objectFactory, subsetSaver,  userFiltersListsForAllServers);

            _objectFactory = objectFactory;
            _subsetSaver = subsetSaver;
            _userFiltersListsForAllServers = userFiltersListsForAllServers;
        }


        public IList<IUniversalFilterDataHolder> EnsureSubsetForServerExists(string serverName)
        {
            // NOTE: This method creates a subset on demand if one does not exist for the specified server choice.

            Guard.CheckNotEmpty(serverName, "serverName");

            // Where is lazy; the Any below runs the match once to test for an existing entry.
            var haveForamtMatchingChoices = _userFiltersListsForAllServers.Where(
                    item => item.ServerName == serverName);

            var foundExactMatch = haveForamtMatchingChoices.Any();

            if (!foundExactMatch)
            {
                var userFiltersForServer = _objectFactory.CreateObject<IUserFiltersListSubset>();
                userFiltersForServer.ServerName = serverName;
                _userFiltersListsForAllServers.Add(userFiltersForServer);
                // Saving right after the add persists the new empty subset even if no filter is
                // ever added to it.
                _subsetSaver.Save();
            }

            // Single requires exactly one subset per server name, so two entries with the same
            // name make it throw.
            var result = _userFiltersListsForAllServers.Single(item => item.ServerName == serverName).Filters;

            return result;
        }
    }
}
