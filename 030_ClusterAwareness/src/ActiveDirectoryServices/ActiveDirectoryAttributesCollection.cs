/*
 * Gives dictionary-like read and write access to the attributes of one directory object,
 * identified by a path. Every operation opens its own DirectoryEntry with the stored user name,
 * password and secure authentication, does its work and disposes it. Nothing is cached, so each
 * read sees the directory's current state. Writes and clears are committed at once; on failure the
 * exception is logged and rethrown. An absent attribute reads as null, and TryGetValue, the
 * indexer and GetCollection each turn that into a different result.
 */
namespace ClusterAwareness.ActiveDirectoryServices
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.DirectoryServices;

    using ClusterAwareness.ActiveDirectory;

    using Enterprise.Common;
    using Enterprise.Common.Collections;
    using Enterprise.Common.Logging;

    public class ActiveDirectoryAttributesCollection : IActiveDirectoryAttributesCollection
    {
        private readonly string _objectPath;
        private readonly IComponentLogger _logger;
        private readonly ActiveDirectoryCredential _credential;

        /// <summary>
        /// Instances are created by ActiveDirectoryObject with the path it resolved; the credential
        /// struct is stored by value.
        /// </summary>
        internal ActiveDirectoryAttributesCollection(IComponentLogger logger, string objectPath, ActiveDirectoryCredential credential)
        {
            Guard.CheckNotNull(logger, "logger");
            Guard.CheckNotEmpty(objectPath, "objectDn");

            _logger = logger;
            _objectPath = objectPath;
            _credential = credential;
        }

        public bool ContainsKey(string key)
        {
            using (var directoryEntry = CreateDirectoryEntry())
            {
                return directoryEntry.Properties.Contains(key);
            }
        }

        public void Clear(string key)
        {
            using (var directoryEntry = CreateDirectoryEntry())
            {
                try
                {
                    directoryEntry.Properties[key].Clear();
                    directoryEntry.CommitChanges();
                }
                catch (Exception e)
                {
                    _logger.Write(EventSeverity.Error, e.ToString());
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns false and a null value when the attribute is absent. The value is the raw
        /// PropertyValueCollection.Value, so a multi-valued attribute comes back as object[].
        /// </summary>
        public bool TryGetValue(string key, out object value)
        {
            using (var directoryEntry = CreateDirectoryEntry())
            {
                value = directoryEntry.Properties[key].Value;
                return directoryEntry.Properties.Contains(key);
            }
        }

        public object this[string key]
        {
            get
            {
                using (var directoryEntry = CreateDirectoryEntry())
                {
                    object value = directoryEntry.Properties[key].Value;
                    // A null Value means the attribute has no values, so a missing attribute and
                    // an empty one are both logged and reported as KeyNotFoundException.
                    if (value == null)
                    {
                        string errorMessage = "Property " + key + " doesn't exist or empty";
                        _logger.Write(EventSeverity.Error, errorMessage);
                        throw new KeyNotFoundException(errorMessage);
                    }

                    return value;
                }
            }
            set
            {
                using (var directoryEntry = CreateDirectoryEntry())
                {
                    try
                    {
                        // Assigning Value replaces all existing values of the attribute; nothing
                        // is written until CommitChanges.
                        directoryEntry.Properties[key].Value = value;
                        directoryEntry.CommitChanges();
                    }
                    catch (Exception e)
                    {
                        _logger.Write(EventSeverity.Error, e.ToString());
                        throw;
                    }
                }
            }
        }

        public ReadOnlyCollection<object> GetCollection(string key)
        {
            object value;
            // An absent attribute yields an empty read-only collection instead of an exception.
            var defaultResult = new ReadOnlyCollection<object>(new List<object>());

            if (!TryGetValue(key, out value))
            {
                return defaultResult;
            }

            var objectArray = value as object[];

            // Only multi-valued attributes come back as object[]; a value held singly yields a
            // one-element collection.
            return objectArray == null ? new[] { value }.ToReadOnlyCollection() : objectArray.ToReadOnlyCollection();
        }

        /// <summary>
        /// Called once per operation; every caller disposes the returned entry through using.
        /// </summary>
        private DirectoryEntry CreateDirectoryEntry()
        {
            return new DirectoryEntry(_objectPath, _credential.UserName, _credential.Password, AuthenticationTypes.Secure);
        }
    }
}
