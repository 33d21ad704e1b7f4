/*
 * Represents one directory object: it resolves or creates the object at construction, then exposes
 * its path and an attribute collection bound to that path. The LdapObject constructor uses the
 * CreationFlag to choose between deleting and recreating the object, returning an existing one, or
 * creating it when lookup fails. The path constructor only resolves the given path. Both chain to
 * a private constructor that stores the logger and credential first, because the resolution
 * helpers need them. Each directory access opens a short-lived DirectoryEntry with the stored
 * credential and secure authentication.
 */
namespace ClusterAwareness.ActiveDirectoryServices
{
    using System;
    using System.DirectoryServices;
    using System.Runtime.InteropServices;
    using System.Security.AccessControl;
    using System.Security.Principal;

    using ClusterAwareness.ActiveDirectory;

    using Enterprise.Common;
    using Enterprise.Common.Logging;

    internal sealed class ActiveDirectoryObject : IActiveDirectoryObject
    {
        private const AuthenticationTypes DefaultAuthenticationType = AuthenticationTypes.Secure;
        private const string CnPrefix = "CN=";

        private readonly IComponentLogger _logger;
        private readonly ActiveDirectoryCredential _credential;

        internal ActiveDirectoryObject(IComponentLogger logger, LdapObject ldapObject, CreationFlag flag, ActiveDirectoryCredential credential)
            : this(logger, credential)
        {
            Path = CreateObjectAndGetObjectPath(ldapObject, flag);
            // Built only after Path is known, because the collection opens entries on this exact
            // path for every read and write.
            Attributes = new ActiveDirectoryAttributesCollection(_logger, Path, credential);
        }

        internal ActiveDirectoryObject(IComponentLogger logger, string objectPath, ActiveDirectoryCredential credential)
            : this(logger, credential)
        {
            Guard.CheckNotEmpty(objectPath, "objectPath");

            // No object is created on this path. The string is passed through a DirectoryEntry and
            // its Path is taken.
            Path = GetObjectPath(objectPath);
            Attributes = new ActiveDirectoryAttributesCollection(_logger, Path, credential);
        }

        private ActiveDirectoryObject(IComponentLogger logger, ActiveDirectoryCredential credential)
        {
            _logger = Guard.GetNotNull(logger, "logger");
            _credential = credential;
        }

        public IActiveDirectoryAttributesCollection Attributes { get; private set; }

        public string Path { get; private set; }

        /// <summary>
        /// Allows or denies the SID full control (GenericAll) on this object, inherited by all
        /// descendants.
        /// </summary>
        public void SetPermissions(SecurityIdentifier sid, AccessControlType accessType)
        {
            Guard.CheckNotNull(sid, "sid");

            using (var directoryEntry = CreateDirectoryEntry(Path))
            {
                var objectAccessRule = new ActiveDirectoryAccessRule(sid, ActiveDirectoryRights.GenericAll, accessType, ActiveDirectorySecurityInheritance.All);

                // ResetAccessRule removes every existing rule for this SID before adding the new
                // one, so earlier allow or deny entries for the same SID do not remain.
                directoryEntry.ObjectSecurity.ResetAccessRule(objectAccessRule);

                // Only a COMException from the commit becomes false and then an
                // ApplicationException; other exceptions propagate unchanged.
                bool result = TryCommitChanges(directoryEntry);
                if (!result)
                {
                    _logger.Write(EventSeverity.Error, "Failed to commit changes.");
                    throw new ApplicationException("Failed to commit changes.");
                }
            }
        }

        private bool TryCommitChanges(DirectoryEntry directoryEntry)
        {
            try
            {
                directoryEntry.CommitChanges();
                return true;
            }
            catch (COMException e)
            {
                _logger.Write(EventSeverity.Error, e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Checks once, with no retry, by reading NativeObject, which forces a bind. A COMException
        /// from the bind is logged and reported as false.
        /// </summary>
        private bool WaitObjectAdded(string objectPath)
        {
            using (var directoryEntry = CreateDirectoryEntry(objectPath))
            {
                try
                {
                    if (directoryEntry.NativeObject != null)
                    {
                        return true;
                    }
                }
                catch (COMException e)
                {
                    _logger.Write(EventSeverity.Error, e.ToString());
                }

                return false;
            }
        }

        private string CreateObjectAndGetObjectPath(LdapObject ldapObject, CreationFlag flag)
        {
            // CreateAlways always recreates: an existing object and its subtree are deleted first,
            // and a failed delete is only logged.
            if (flag == CreationFlag.CreateAlways)
            {
                TryDeleteObject(ldapObject); // Now actually remove the object.
                return CreateObject(ldapObject);
            }

            // For every flag other than CreateAlways, the code first looks for a child with the
            // same CN and class under the parent.
            using (var parentEntry = CreateDirectoryEntry(ldapObject.ParentPath))
            {
                try
                {
                    using (var childEntry = FindChildren(parentEntry, ldapObject))
                    {
                        return childEntry.Path;
                    }
                }
                catch (COMException exception)
                {
                    // Any COMException from the lookup lands here, including the not-found error
                    // from Children.Find. Flags other than GetExisting then create the object,
                    // while GetExisting turns the error into
                    // ActiveDirectoryObjectNotFoundException.
                    if (flag != CreationFlag.GetExisting)
                    {
                        return CreateObject(ldapObject);
                    }

                    throw new System.DirectoryServices.ActiveDirectory.ActiveDirectoryObjectNotFoundException(
                        string.Format("Cannot find object {0}", ldapObject), exception);
                }
            }
        }

        /// <summary>
        /// Children.Find searches direct children only and throws a COMException when nothing
        /// matches, which the callers catch. Example: ObjectName 'Svc' with class 'container' looks
        /// up 'CN=Svc' of class container.
        /// </summary>
        private static DirectoryEntry FindChildren(DirectoryEntry parentEntry, LdapObject ldapObject)
        {
            return parentEntry.Children.Find(ToStringWithCnPrefix(ldapObject.ObjectName), ldapObject.ObjectClass);
        }

        private DirectoryEntry CreateDirectoryEntry(string objectPath)
        {
            return new DirectoryEntry(objectPath, _credential.UserName, _credential.Password, DefaultAuthenticationType);
        }

        private string GetObjectPath(string objectPath)
        {
            using (var directoryEntry = CreateDirectoryEntry(objectPath))
            {
                return directoryEntry.Path;
            }
        }

        private string CreateObject(LdapObject ldapObject)
        {
            _logger.WriteVerbose("Creating AD object: " + ldapObject);

            using (var parentEntry = CreateDirectoryEntry(ldapObject.ParentPath))
            {
                // The child is added with the CN-prefixed name and class. It is written only by
                // CommitChanges, after which WaitObjectAdded checks that its path can be bound.
                using (var objectEntry = parentEntry.Children.Add(ToStringWithCnPrefix(ldapObject.ObjectName), ldapObject.ObjectClass))
                {
                    objectEntry.CommitChanges();
                    if (WaitObjectAdded(objectEntry.Path))
                    {
                        return objectEntry.Path;
                    }

                    // The commit succeeded but the new path could not be bound, so this case is
                    // reported as ApplicationException.
                    string errorMessage = string.Format("Object {0} was created but not appeared in Active Directory", ldapObject);
                    _logger.Write(EventSeverity.Error, errorMessage);
                    throw new ApplicationException(errorMessage);
                }
            }
        }

        /// <summary>
        /// Deletes the object and its whole subtree through DeleteTree. A missing object or failed
        /// delete surfaces as COMException, which is logged at verbose level and swallowed so
        /// creation can proceed.
        /// </summary>
        private void TryDeleteObject(LdapObject ldapObject)
        {
            try
            {
                _logger.WriteVerbose("Deleting AD object: " + ldapObject);

                using (var parentEntry = CreateDirectoryEntry(ldapObject.ParentPath))
                {
                    using (var childEntry = FindChildren(parentEntry, ldapObject))
                    {
                        childEntry.DeleteTree();
                    }
                }
            }
            catch (COMException e)
            {
                _logger.Write(EventSeverity.Verbose, string.Format("Object {0} is not deleted. Exception {1}", ldapObject, e));
            }
        }

        /// <summary>
        /// Example: 'Svc' becomes 'CN=Svc', the relative name that both Find and Add use.
        /// </summary>
        private static string ToStringWithCnPrefix(string value)
        {
            return CnPrefix + value;
        }
    }
}
