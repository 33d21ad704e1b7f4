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

        public WcfServicePipeEndpointDescriber(string instanceIdentifier)
        {
            _instanceIdentifier = Guard.GetNotEmpty(instanceIdentifier, "instanceIdentifier");
        }

        public string GetServiceAddress(Type serviceType)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { serviceType });

            return string.Format("net.pipe://localhost/{0}/{1}", _instanceIdentifier, serviceType.Name);
        }

        public Binding GetServiceBinding()
        {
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
