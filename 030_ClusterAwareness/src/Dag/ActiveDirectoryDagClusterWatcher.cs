/*
 * Works out which database availability group, if any, the local machine belongs to by reading the
 * directory's configuration partition. It lists every msExchMDBAvailabilityGroup object, follows
 * each one's msExchMDBAvailabilityGroupBL values to the member server objects, and compares their
 * names with Environment.MachineName, ignoring case. NoDag is returned when the partition is
 * unavailable or no group lists this machine. Otherwise the group's name and distinguished name
 * are returned as an Exchange cluster.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Enterprise.Common;
using ClusterAwareness.ActiveDirectoryServices;

namespace ClusterAwareness.Dag
{
    public class ActiveDirectoryDagClusterWatcher : IDagClusterWatcher
    {
        public ActiveDirectoryDagClusterWatcher(IActiveDirectoryServices activeDirectoryServices)
        {
            AdvancedGuard.CheckValuesNotNull(new { activeDirectoryServices });

            _activeDirectoryServices = activeDirectoryServices;
        }

        public DagClusterInformation ClusterInformation
        {
            get
            {
                if (!_activeDirectoryServices.IsConfigurationPartitionAvailable)
                {
                    return DagClusterInformation.NoDag;
                }

                List<IActiveDirectoryObject> dagEntries = _activeDirectoryServices.FindAllObjectsInConfigurationByClass(
                                                                                       "msExchMDBAvailabilityGroup");

                // The query is deferred, so Any and Single each re-run it and repeat the directory
                // lookups. The group name is read for every entry before filtering, so an entry
                // without msExchMDBAvailabilityGroupName throws KeyNotFoundException even when
                // this machine is not a member.
                IEnumerable<Enterprise.Common.Tuple<string, string>> dagNames =
                    from dagEntry in
                        dagEntries.Select(dagEntry =>
                                          new
                                              {
                                                  dagEntry,
                                                  dagName = dagEntry.Attributes["msExchMDBAvailabilityGroupName"].ToString()
                                              })
                    let dagActiveDirectoryPath = dagEntry.dagEntry.Attributes["distinguishedName"].ToString()
                    let dagMemberNames = GetDagMemberNames(dagEntry.dagEntry)
                    where dagMemberNames.Any(dagMemberName => string.Equals(dagMemberName, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                    select Enterprise.Common.Tuple.Create(dagEntry.dagName, dagActiveDirectoryPath);

                if (!dagNames.Any())
                {
                    return DagClusterInformation.NoDag;
                }

                // Single throws InvalidOperationException if more than one group lists this
                // machine.
                var dagName = dagNames.Single();

                return new DagClusterInformation(DagClusterType.Exchange, dagName.Item1, dagName.Item2);
            }
        }

        private IEnumerable<string> GetDagMemberNames(IActiveDirectoryObject dagEntry)
        {
            return from object dagMemberPath in dagEntry.Attributes.GetCollection("msExchMDBAvailabilityGroupBL")
                   let serverEntry = _activeDirectoryServices.GetObject("LDAP://" + dagMemberPath)
                   select serverEntry.Attributes["name"].ToString();
        }

        private readonly IActiveDirectoryServices _activeDirectoryServices;
    }
}
