/*
 * Entry point for directory lookups. It hands out ActiveDirectoryObject instances by path or by
 * parent, class and name, and runs LDAP searches under a parent path or across every global
 * catalog. Search results become objects by prefixing each hit's distinguishedName with a
 * server-specific path prefix and resolving that path with the stored credential. The logger and
 * credential given at construction are shared with every object it creates. Most steps write
 * verbose log entries describing the query and its results.
 */
namespace ClusterAwareness.ActiveDirectoryServices
{
    using System;
    using System.Collections.Generic;
    using System.DirectoryServices;
    using System.Linq;

    using ClusterAwareness.ActiveDirectory;

    using Enterprise.Common;
    using Enterprise.Common.Collections;
    using Enterprise.Common.Logging;

    public class ActiveDirectoryServices : IActiveDirectoryServices
    {
        private readonly IComponentLogger _logger;
        private readonly ActiveDirectoryCredential _credential;

        public ActiveDirectoryServices(IComponentLogger logger, ActiveDirectoryCredential credential)
        {
            _logger = Guard.GetNotNull(logger, "logger");
            _credential = credential;
        }

        /// <summary>
        /// Delegates to ActiveDirectoryHelper without passing the stored credential.
        /// </summary>
        public bool IsConfigurationPartitionAvailable
        {
            get { return ActiveDirectoryHelper.IsConfigurationPartitionAvailable(); }
        }

        public IActiveDirectoryObject GetObject(string objectPath)
        {
            _logger.WriteVerbose("Executing AD query: " + objectPath);
            
            return new ActiveDirectoryObject(_logger, objectPath, _credential);
        }

        /// <summary>
        /// The flag decides whether the object is recreated, must already exist, or is created when
        /// missing, as handled by the ActiveDirectoryObject constructor.
        /// </summary>
        public IActiveDirectoryObject GetObject(LdapObject ldapObject, CreationFlag flag)
        {
            return new ActiveDirectoryObject(_logger, ldapObject, flag, _credential);
        }

        public IActiveDirectoryObject GetObjectInServicesPartition(string objectClass, string objectName,
                                                                   CreationFlag flag)
        {
            Guard.CheckNotEmpty(objectClass, "objectClass");
            Guard.CheckNotEmpty(objectName, "objectName");

            // ActiveDirectoryHelper builds the services partition path from this instance's
            // credential. That path becomes the parent under which the object is looked up or
            // created.
            string servicesPartitionPath = ActiveDirectoryHelper.GetServicesPartitionPath(_credential);
            var ldapObject = new LdapObject(servicesPartitionPath, objectClass, objectName);

            IActiveDirectoryObject result = GetObject(ldapObject, flag);
            if (result != null)
            {
                _logger.WriteVerbose(string.Format("Object '{0}' was found in a service partition. Its path is: {1}",
                    ldapObject,
                    result.Path));
            }

            return result;
        }

        public IActiveDirectoryObject FindObject(LdapObject ldapObject)
        {
            // Returns the first hit in the order the searcher produced, or null when nothing
            // matches; any further matches are ignored.
            List<IActiveDirectoryObject> objects = FindAllObjects(ldapObject);

            if (objects.Count == 0)
            {
                _logger.WriteVerbose(string.Format("Object '{0}' was not found", ldapObject));
                return null;
            }

            IActiveDirectoryObject result = objects[0];
            _logger.WriteVerbose(string.Format("Object '{0}' was found: {1}", ldapObject, result.Path));

            return result;
        }

        public List<IActiveDirectoryObject> FindAllObjects(LdapObject ldapObject)
        {
            // Both values are escaped before insertion. Example: class 'container' and a name
            // 'Svc' that needs no escaping give (&(objectClass=container)(name=Svc)).
            string ldapFilter = string.Format("(&(objectClass={0})(name={1}))",
                                              ActiveDirectoryHelper.EscapeLdapString(ldapObject.ObjectClass),
                                              ActiveDirectoryHelper.EscapeLdapString(ldapObject.ObjectName));
            return FindAllObjects(ldapFilter, ldapObject.ParentPath);
        }

        public List<IActiveDirectoryObject> FindAllObjects(string ldapFilter, string parentPath)
        {
            Guard.CheckNotEmpty(ldapFilter, "ldapFilter");
            Guard.CheckNotEmpty(parentPath, "parentPath");

            _logger.WriteVerbose(string.Format("Looking in AD for objects. Filter={0}; ParentPath={1} ", ldapFilter, parentPath));

            using (var parentEntry = new DirectoryEntry(parentPath, _credential.UserName, _credential.Password))
            {
                // DirectorySearcher defaults to a subtree search, so matches anywhere beneath
                // parentPath are returned, not only direct children.
                using (var searcher = new DirectorySearcher(parentEntry, ldapFilter))
                {
                    List<IActiveDirectoryObject> result = ExtractActiveDirectoryObjects(searcher);

                    _logger.WriteVerbose(string.Format("{0} objects were found: {1}",
                        result.Count,
                        result.Select(item => "'" + item.Path + "'").JoinToString(";")));
                        return result;
                }
            }
        }

        public List<IActiveDirectoryObject> FindAllObjectsInGlobalCatalog(string ldapFilter)
        {
            Guard.CheckNotEmpty(ldapFilter, "ldapFilter");

            _logger.WriteVerbose(string.Format("Looking in the Global Catalog for objects. Filter={0}", ldapFilter));

            // The GC: root is bound without the stored credential. Each of its children is one
            // global catalog, and the results from all of them are concatenated.
            using (var globalCatalogRootEntry = new DirectoryEntry("GC:"))
            {
                // ToList runs inside the using block so every child is enumerated before the root
                // entry is disposed. Each lambda also materializes its own list before its
                // searcher is disposed.
                return globalCatalogRootEntry.Children.OfType<DirectoryEntry>().SelectMany(globalCatalogEntry =>
                {
                    using (var searcher = new DirectorySearcher(globalCatalogEntry, ldapFilter))
                        return ExtractActiveDirectoryObjects(searcher);
                }).ToList();
            }
        }

        private List<IActiveDirectoryObject> ExtractActiveDirectoryObjects(DirectorySearcher searcher)
        {
            // Each result's first distinguishedName value, prefixed by GetPathPrefix for the
            // credential's server, becomes the object path. The list is materialized before the
            // result collection is disposed.
            using (var searchResults = searcher.FindAll())
                return searchResults.OfType<SearchResult>().Select(result =>
                    (IActiveDirectoryObject)new ActiveDirectoryObject(
                        _logger,
                        ActiveDirectoryHelper.GetPathPrefix(_credential.Server) + (string)result.Properties["distinguishedName"][0],
                        _credential)).ToList();
        }
    }
}
