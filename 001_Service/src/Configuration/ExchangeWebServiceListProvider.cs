/*
 * Lists Exchange server host names by querying Active Directory. It searches the whole subtree
 * under the services partition for objects that have msExchInternalNLBBypassHostName set, and
 * returns the first value of that attribute from each. Directory, COM and authentication failures
 * are logged at Information level and produce an empty list, so callers cannot tell a failed
 * lookup from one that found no servers.
 */
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using ClusterAwareness.ActiveDirectory;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Localizing;

namespace Service.Configuration
{
    public sealed class ExchangeWebServiceListProvider : IExchangeWebServiceListProvider
    {
        /// <summary>
        /// The =* filter matches any object on which the attribute is present.
        /// </summary>
        private const string SelectExchangeServersQuery = "msExchInternalNLBBypassHostName=*";
        private const string RequiredAdAttributes = "msExchInternalNLBBypassHostName";
        private const int RequiredAttributeIndex = 0;

        private readonly IComponentLogger _logger;
        private readonly IResourceProvider _resourceProvider;

        public ExchangeWebServiceListProvider(IComponentLogger logger, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(logger, resourceProvider);

            _logger = logger;
            _resourceProvider = resourceProvider;
        }

        public IEnumerable<string> GetServiceList()
        {
            try
            {
                using (var forestPartitionRoot = new DirectoryEntry(ActiveDirectoryHelper.GetServicesPartitionPath(new ActiveDirectoryCredential())))
                using (SearchResultCollection exchangeServers = new DirectorySearcher(forestPartitionRoot, SelectExchangeServersQuery, new[] { RequiredAdAttributes }, SearchScope.Subtree).FindAll())
                {
                    // ToList runs inside the using blocks, so the results are read before the
                    // search results and directory entry are disposed; a lazy query would read
                    // them afterwards.
                    return exchangeServers.Cast<SearchResult>()
                                          .Where(result => result.Properties[RequiredAdAttributes].Count > 0)
                                          .Select(result => (string)result.Properties[RequiredAdAttributes][RequiredAttributeIndex])
                                          .ToList();
                }
            }
            catch (ActiveDirectoryOperationException exception)
            {
                _logger.Write(EventSeverity.Information, string.Format(_resourceProvider.GetString_Configuration_ActiveDirectoryOperationFailed(), exception));
                return new List<string>();
            }
            catch (COMException exception)
            {
                _logger.Write(EventSeverity.Information, string.Format(_resourceProvider.GetString_Configuration_ActiveDirectoryOperationFailed(), exception));
                return new List<string>();
            }
            catch (AuthenticationException exception)
            {
                // Credential failures get their own message text; the other two failures share
                // one.
                _logger.Write(EventSeverity.Information, string.Format(_resourceProvider.GetString_Configuration_InvalidCredentials(), exception));
                return new List<string>();
            }
        }
    }
}
