/*
 * Declares the directory-access contracts: a service that reports whether the configuration
 * partition is available and returns objects by path, by LdapObject, by class and name in the
 * services partition, or by LDAP filter under a parent path or in the global catalog; the objects
 * it returns, each with a path, an attribute collection and a permission setter; and a
 * string-keyed attribute collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.DirectoryServices;
using System.Security.AccessControl;
using System.Security.Principal;


using Enterprise.Common;

namespace ClusterAwareness.ActiveDirectoryServices
{
    public interface IActiveDirectoryObject
    {
        string Path { get; }
        IActiveDirectoryAttributesCollection Attributes { get; }
        void SetPermissions(SecurityIdentifier sid, AccessControlType accessType);
    }

    public interface IActiveDirectoryAttributesCollection
    {
        bool ContainsKey(string key);
        void Clear(string key);
        bool TryGetValue(string key, out object value);
        object this[string key] { get; set; }
        ReadOnlyCollection<object> GetCollection(string key);
    }

    public interface IActiveDirectoryServices
    {
        bool IsConfigurationPartitionAvailable { get; }
        IActiveDirectoryObject GetObject(string objectPath);
        IActiveDirectoryObject GetObject(LdapObject ldapObject, CreationFlag flag);
        IActiveDirectoryObject GetObjectInServicesPartition(string objectClass, string objectName, CreationFlag flag);
        IActiveDirectoryObject FindObject(LdapObject ldapObject);
        List<IActiveDirectoryObject> FindAllObjects(LdapObject ldapObject);
        List<IActiveDirectoryObject> FindAllObjects(string ldapFilter, string parentPath);
        List<IActiveDirectoryObject> FindAllObjectsInGlobalCatalog(string ldapFilter);
    }

  
    /// <summary>
    /// Passed to the GetObject overload that takes an LdapObject and to
    /// GetObjectInServicesPartition.
    /// </summary>
    public enum CreationFlag
    {
        CreateAlways,
        GetOrCreate,
        GetExisting
    } ;

}
