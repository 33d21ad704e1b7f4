using System;
using System.DirectoryServices;
using System.Runtime.InteropServices;

namespace Common.ActiveDirectoryProviders
{
    /// <summary>
    /// Finds directory objects the console stores by their object Guid and reads their attributes.
    /// </summary>
    public static class ActiveDirectoryProviderHelper
    {
        /// <summary>
        /// Binds to the object by its Guid in the current domain; null when no such object can be
        /// bound. Mono's directory classes report a failed bind with their LDAP library's exception,
        /// which this assembly cannot reference, so it is matched by name.
        /// </summary>
        public static DirectoryEntry SearchByGuid(Guid objectGuid)
        {
            var entry = new DirectoryEntry(string.Format("LDAP://<GUID={0}>", objectGuid));
            try
            {
                entry.RefreshCache();
                return entry;
            }
            catch (Exception exception) when (exception is COMException || exception.GetType().FullName == "Novell.Directory.Ldap.LdapException")
            {
                entry.Dispose();
                return null;
            }
        }

        /// <summary>
        /// The first value of the attribute as a string, or the default when the attribute is
        /// absent or empty.
        /// </summary>
        public static string GetStringAttribute(this PropertyCollection properties, string attributeName, string defaultValue)
        {
            var values = properties[attributeName];
            return values != null && values.Count > 0 && values[0] != null ? values[0].ToString() : defaultValue;
        }
    }
}
