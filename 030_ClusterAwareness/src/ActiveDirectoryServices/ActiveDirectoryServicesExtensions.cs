/*
 * Adds query shortcuts on top of IActiveDirectoryServices. One builds a global-catalog search from
 * a format string with escaped parameters; the others search the configuration partition by raw
 * filter or by object class. The configuration searches resolve the partition path themselves and
 * then call FindAllObjects with it.
 */
using System.Linq;
using System.Collections.Generic;
using ClusterAwareness.ActiveDirectory;
using Enterprise.Common;

namespace ClusterAwareness.ActiveDirectoryServices
{
    public static class ActiveDirectoryServicesExtensions
    {
        public static List<IActiveDirectoryObject> FindAllObjectsInGlobalCatalogByFormatQueryString
            (this IActiveDirectoryServices activeDirectoryServices,
             string ldapFilterFormatQueryString,
             params string[] parameters)
        {
            // Only the parameters are escaped, not the format string. Example: format
            // (&(objectClass=user)(cn={0})) with a parameter 'srv1' that needs no escaping gives
            // (&(objectClass=user)(cn=srv1)).
            string ldapFilter = string.Format(ldapFilterFormatQueryString,
                    parameters.Select(ActiveDirectoryHelper.EscapeLdapString).Cast<object>().ToArray());

            return activeDirectoryServices.FindAllObjectsInGlobalCatalog(ldapFilter);
        }

        public static List<IActiveDirectoryObject> FindAllObjectsInConfiguration
            (this IActiveDirectoryServices activeDirectoryServices, string ldapFilter)
        {
            AdvancedGuard.CheckValuesNotNull(new { activeDirectoryServices, ldapFilter });

            return activeDirectoryServices.FindAllObjects(ldapFilter, GetConfigurationPartitionPath());
        }

        public static List<IActiveDirectoryObject> FindAllObjectsInConfigurationByClass
            (this IActiveDirectoryServices activeDirectoryServices, string className)
        {
            AdvancedGuard.CheckValuesNotNull(new { activeDirectoryServices, className });

            // The class name is inserted without escaping, so 'msExchMDBAvailabilityGroup' gives
            // (objectClass=msExchMDBAvailabilityGroup).
            return activeDirectoryServices.FindAllObjectsInConfiguration(string.Format("(objectClass={0})", className));
        }

        private static string GetConfigurationPartitionPath()
        {
            // Uses a default-constructed credential, independent of any credential held by the
            // IActiveDirectoryServices instance.
            var credential = new ActiveDirectoryCredential();
            return ActiveDirectoryHelper.GetConfigurationPartitionPath(credential);
        }
    }
}
