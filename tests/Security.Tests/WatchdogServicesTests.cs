/*
 * Publishes a container's local service descriptors over net.tcp on the loopback address, then
 * calls each one through a WCF client to check that the call reached the in-process object behind
 * it. The container holds a logger and a subset-updated event raiser backed by a
 * SubsetUpdatingNotifier. PortPerService gives each service type a free port of its own and hands
 * the same address to publisher and client. Both calls are made before the publisher is disposed,
 * and the assertions afterwards read what those calls recorded.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Enterprise.Common.Services;
using Enterprise.Common.Logging;
using Enterprise.Common.ServiceInfrastructure;
using Enterprise.Common.Services.Wcf;
using Enterprise.Configuration.Subsets.Antivirus;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.LiteContainer;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The watchdog's local services: each descriptor its container holds is published, and a
    /// client in another part of the program reaches it.
    /// </summary>
    public class WatchdogServicesTests
    {
        [Fact]
        public void EveryDescriptorInTheContainerIsPublishedAndAnswersItsClient()
        {
            var describer = new PortPerService();
            var subsetUpdatingNotifier = new SubsetUpdatingNotifier();
            var updatedSubsets = new List<Type>();
            // The handler records each raise, so the equality check below also proves the event
            // was raised exactly once.
            subsetUpdatingNotifier.SubscribeToSubsetUpdatedEvent(typeof(IVsapiVersionSettings), () => updatedSubsets.Add(typeof(IVsapiVersionSettings)));
            var logger = new LoggedMessages();

            // As WatchdogContainer.PublishServices registers them: anonymous singletons found by type.
            var container = new LiteIocContainer();
            container.RegisterSingleton(() => new LocalPublishedServiceDescriptor(PublishedService.GenericCreatePublishedService<ILogger>(logger)));
            container.RegisterSingleton(() => new LocalPublishedServiceDescriptor(PublishedService.GenericCreatePublishedService<IRemoteSubsetUpdatedEventRaiser>(subsetUpdatingNotifier)));

            using (new WcfServicesPublisherFromContainer<LocalPublishedServiceDescriptor>(container, describer))
            {
                // The raiser receives only an assembly-qualified type name, which the notifier
                // must resolve back to the type subscribed above.
                Call<IRemoteSubsetUpdatedEventRaiser>(describer, raiser => raiser.RaiseSubsetUpdatedEvent(typeof(IVsapiVersionSettings).AssemblyQualifiedName));
                Call<ILogger>(describer, remoteLogger => remoteLogger.Write("Scanner started", EventSeverity.Information, "Kernel", 1));
            }

            Assert.Equal(new[] { typeof(IVsapiVersionSettings) }, updatedSubsets);
            // LoggedMessages keeps only the category and the message, dropping severity and event
            // id.
            Assert.Equal(new[] { "Kernel: Scanner started" }, logger.Messages);
        }

        private static void Call<TService>(IWcfServiceEndpointDescriber describer, Action<TService> call)
        {
            // The address comes from the same describer the publisher was given, so client and
            // service use the port cached for this service type.
            var factory = new ChannelFactory<TService>(describer.GetServiceBinding(), new EndpointAddress(describer.GetServiceAddress(typeof(TService))));
            try
            {
                call(factory.CreateChannel());
            }
            finally
            {
                // Runs whether or not the call threw, and tears the factory down without a
                // graceful close.
                factory.Abort();
            }
        }

        /// <summary>
        /// Net.tcp endpoints on this machine, each service on a port of its own (Mono's net.tcp
        /// listeners share no port).
        /// </summary>
        private sealed class PortPerService : IWcfServiceEndpointDescriber
        {
            private readonly Dictionary<Type, WcfServiceTcpEndpointDescriber> _describers = new Dictionary<Type, WcfServiceTcpEndpointDescriber>();

            public string GetServiceAddress(Type serviceType)
            {
                if (!_describers.ContainsKey(serviceType))
                {
                    // Port 0 lets the system pick an unused port; the listener is stopped right
                    // after its number is read so the service can bind that port.
                    var freePort = new TcpListener(IPAddress.Loopback, 0);
                    freePort.Start();
                    _describers[serviceType] = new WcfServiceTcpEndpointDescriber(TransferMode.Buffered, "127.0.0.1", ((IPEndPoint)freePort.LocalEndpoint).Port);
                    freePort.Stop();
                }
                // Cached per service type, so repeated calls for a service return the same port.
                return _describers[serviceType].GetServiceAddress(serviceType);
            }

            public Binding GetServiceBinding()
            {
                // The port here only serves to build a describer for its binding; addresses come
                // from the per-type describers.
                return new WcfServiceTcpEndpointDescriber(TransferMode.Buffered, "127.0.0.1", 1024).GetServiceBinding();
            }
        }

        private sealed class LoggedMessages : ILogger
        {
            public readonly List<string> Messages = new List<string>();

            public void Write(string message, EventSeverity eventType, string category, int eventId)
            {
                Messages.Add(category + ": " + message);
            }
        }
    }
}
