using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace Enterprise.Common.Services.Wcf
{
    /// <summary>
    /// Describes local named-pipe endpoints grouped under one instance identifier.
    /// </summary>
    public class WcfServicePipeEndpointDescriber : IWcfServiceEndpointDescriber
    {
        /// <summary>
        /// The receive timeout is unlimited so idle streamed connections are not dropped.
        /// </summary>
        private static readonly TimeSpan WcfReceiveTimeout = TimeSpan.MaxValue;
        private readonly string _instanceIdentifier;

        /// <summary>
        /// Mono's WCF does not carry net.pipe (the client blocks while the listener loops), so under
        /// Mono the same endpoint is described as net.tcp on 127.0.0.1, each service on its own
        /// port derived from the instance identifier and the service name (and the installation
        /// folder, which the scanner processes share with the service, so that two installations
        /// on one machine do not meet).
        /// </summary>
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        public WcfServicePipeEndpointDescriber(string instanceIdentifier)
        {
            _instanceIdentifier = Guard.GetNotEmpty(instanceIdentifier, "instanceIdentifier");
        }

        public string GetServiceAddress(Type serviceType)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { serviceType });

            if (IsMono)
            {
                return CreateTcpEndpointDescriber(serviceType).GetServiceAddress(serviceType);
            }
            return string.Format("net.pipe://localhost/{0}/{1}", _instanceIdentifier, serviceType.Name);
        }

        /// <summary>
        /// Buffered transfer: Mono's streamed net.tcp request channel fails from the second call on.
        /// The port is a stable hash (the same in every process) of the installation folder,
        /// instance identifier and service name, below the ephemeral port range.
        /// </summary>
        private WcfServiceTcpEndpointDescriber CreateTcpEndpointDescriber(Type serviceType)
        {
            var hash = 17u;
            foreach (var character in Helpers.PathHelper.GetExecutingAssemblyDirectoryFullPath() + "/" + _instanceIdentifier + "/" + serviceType.Name)
            {
                hash = unchecked(hash * 31 + character);
            }
            return new WcfServiceTcpEndpointDescriber(TransferMode.Buffered, "127.0.0.1", 10000 + (int)(hash % 22000), _instanceIdentifier + "/");
        }

        public Binding GetServiceBinding()
        {
            if (IsMono)
            {
                return CreateTcpEndpointDescriber(typeof(object)).GetServiceBinding();
            }
            // Streamed transfer with maximum sizes and quotas allows large payloads; unsecured is
            // acceptable as the pipe is local only.
            return new NetNamedPipeBinding(NetNamedPipeSecurityMode.None)
            {
                TransferMode = TransferMode.Streamed,
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = WcfReceiveTimeout,
                SendTimeout = ConnectionTimeout.Timeout,
                OpenTimeout = ConnectionTimeout.Timeout,
                CloseTimeout = ConnectionTimeout.Timeout,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                MaxConnections = 100
            };
        }
    }
}
