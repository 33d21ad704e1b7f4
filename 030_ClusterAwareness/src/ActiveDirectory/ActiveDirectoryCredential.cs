/*
 * Immutable value holding a server name, user name and password. The directory classes pass it
 * along when they open entries and build search paths.
 */
using System.DirectoryServices;
using Microsoft.Win32;

namespace ClusterAwareness.ActiveDirectory
{
    /// <summary>
    /// As a struct, default(ActiveDirectoryCredential) skips the constructor and leaves all three
    /// values null. ActiveDirectoryServicesExtensions creates such a default instance for its
    /// configuration-partition lookup.
    /// </summary>
    public struct ActiveDirectoryCredential
    {
        private readonly string _server;
        private readonly string _userName;
        private readonly string _password;

        public ActiveDirectoryCredential(string server, string userName, string password)
        {
            _server = server;
            _userName = userName;
            _password = password;
        }

        public string Server
        {
            get
            {
                return _server;
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }
        }
    }
}
