/*
 * Exchange 2010 variant: stores are listed whatever the server status, and the database search
 * root moves from the server object to a Databases container derived from its path.
 */
using ClusterAwareness.ActiveDirectoryServices;
using System.Text.RegularExpressions;
using ClusterAwareness.ActiveDirectory;

namespace Configuration.SecurityForExchange.ExchangeServer
{
    public class ExchangeStoragesSettingsStorageForVirtualServerOrStandalone2010 : ExchangeStoragesSettingsStorageForVirtualServerOrStandaloneBase
    {
        #region Constructors

        public ExchangeStoragesSettingsStorageForVirtualServerOrStandalone2010(ExchangeStoragesSettingsStorageBaseParameters parameters)
            : base(parameters)
        {
        }

        #endregion     

        #region ExchangeStoragesSettingsStorageForVirtualServerOrStandaloneBase Members

        protected override bool IsStoreListAvailableForVirtualServer()
        {
            return true;
        }
        protected override string ConvertServerPathToDatabasesPath(string path)
        {
            // The greedy CN=.+ runs up to the last ",CN=Servers,", and rootPath takes the rest.
            // For example, ...CN=SRV,CN=Servers,CN=AG,CN=Org gives rootPath AG,CN=Org and a result
            // of prefix + CN=Databases,CN=AG,CN=Org.
            string pattern = @"CN=.+,CN=Servers,CN=(?<rootPath>.+?)$";
            Match match = Regex.Match(path, pattern);
            string rootPath = match.Result(@"${rootPath}");
            return ActiveDirectoryHelper.GetPathPrefix(null) + "CN=Databases,CN=" + rootPath;
        }

        #endregion
    }
}
