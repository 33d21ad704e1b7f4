/*
 * Describes how WCF services are reached over TCP. The address is a net.tcp URI built from server
 * name, port, an optional path prefix and the contract type's name. The binding is a NetTcpBinding
 * with transport security. The constructor chain fills in defaults: streamed transfer, an empty
 * prefix and localhost. The main constructor rejects an empty server name, any port up to 1023 and
 * a null prefix. Settings are fixed after construction, and each GetServiceBinding call returns a
 * new binding.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Enterprise.Common.Threading;
using System.Xml;

namespace Enterprise.Common.Services.Wcf
{
    public class WcfServiceTcpEndpointDescriber : IWcfServiceEndpointDescriber
    {
        private const int MaxWellKnownTcpPorts = 1023;
        private const string DefaultServerName = "localhost";
        private static readonly TimeSpan WcfReceiveTimeout = TimeSpan.MaxValue;
        private static readonly string DefaultPrefix = string.Empty;
        private readonly int _port;
        private readonly string _prefix;
        private readonly string _serverName;
        private readonly TransferMode _transferMode;

        public WcfServiceTcpEndpointDescriber(TransferMode transferMode, string serverName, int port, string prefix)
        {
            _transferMode = transferMode;
            Guard.CheckNotEmpty(serverName, "serverName");
            // Ports 0 to 1023 are rejected, so 1024 is the lowest accepted port; there is no
            // upper-bound check here.
            Guard.CheckTrue(port > MaxWellKnownTcpPorts, "port");
            AdvancedGuard.CheckValuesNotNull(prefix);

            _serverName = serverName;
            _port = port;
            _prefix = prefix;
        }

        public WcfServiceTcpEndpointDescriber(TransferMode transferMode, string serverName, int port)
            :
                this(transferMode, serverName, port, DefaultPrefix)
        {
        }

        public WcfServiceTcpEndpointDescriber(string serverName, int port, string prefix)
            :
                this(TransferMode.Streamed, serverName, port, prefix)
        {
        }

        public WcfServiceTcpEndpointDescriber(string serverName, int port)
            :
                this(serverName, port, DefaultPrefix)
        {
        }

        public WcfServiceTcpEndpointDescriber(int tcpPort)
            : this(DefaultServerName, tcpPort)
        {
        }

        #region IWcfServiceEndpointDescriber Members

        public string GetServiceAddress(Type serviceType)
        {
            AdvancedGuard.CheckValuesNotNull(serviceType);
            var serverName = _serverName;
            if ((Uri.CheckHostName(serverName) == UriHostNameType.IPv6) && serverName.First() != '[')
            {
                serverName = "[" + serverName + "]";
            }
            return string.Format("net.tcp://{0}:{1}/{2}", serverName, _port, _prefix + serviceType.Name);
        }

        public Binding GetServiceBinding()
        {
            // The false argument disables reliable sessions. The maximal ReceiveTimeout keeps idle
            // connections from timing out on receive. The message size and reader quotas are
            // raised to their maximums. Send, open and close all use the shared
            // ConnectionTimeout.Timeout.
            return new NetTcpBinding(SecurityMode.Transport, false)
                       {
                           TransferMode = _transferMode,
                           MaxReceivedMessageSize = Int32.MaxValue,
                           ReceiveTimeout = WcfReceiveTimeout,
                           SendTimeout = ConnectionTimeout.Timeout,
                           OpenTimeout = ConnectionTimeout.Timeout,
                           CloseTimeout = ConnectionTimeout.Timeout,
                           ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                           MaxConnections = 100
                       };
        }

        #endregion
    }
}
