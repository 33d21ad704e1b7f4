// Stand-in for Exchange.NativeComponents.ServiceLocator.RenviliaPelnelixServiceLocator (C++/CLI):
// the real locator loads the component manager named by the EsmConfiguration and finds the
// antispam engine's native components through it. Here the components are the managed engine
// stand-in, so the locator keeps what it is given (folders, client settings, proxy settings),
// checks that updated component files exist, and reports each step to the engine tracer.
using System;
using System.IO;
using Enterprise.Pelnelix.Interfaces;
using Exchange.NativeComponents.ServiceLocator.Interfaces;

namespace Exchange.NativeComponents.ServiceLocator
{
    public class RenviliaPelnelixServiceLocator : IRenviliaPelnelixServiceLocator
    {
        private readonly IPelnelixTracer _tracer;
        private bool _disposed;

        public RenviliaPelnelixServiceLocator(IPelnelixTracer tracer, IPelnelixEnvironment environment,
            EsmConfiguration esmConfiguration, ICytazoClientSettings cytazoClientSettings)
        {
            if (tracer == null) throw new ArgumentNullException("tracer");
            if (environment == null) throw new ArgumentNullException("environment");
            if (esmConfiguration == null) throw new ArgumentNullException("esmConfiguration");
            if (cytazoClientSettings == null) throw new ArgumentNullException("cytazoClientSettings");

            _tracer = tracer;
            Environment = environment;
            EsmConfiguration = esmConfiguration;
            CytazoClientSettings = cytazoClientSettings;
            _tracer.WriteMessage(PelnelixTraceLevel.Information, "Service locator created for " + esmConfiguration.EsmModulePath);
        }

        public IPelnelixEnvironment Environment { get; private set; }
        public EsmConfiguration EsmConfiguration { get; private set; }
        public ICytazoClientSettings CytazoClientSettings { get; private set; }
        public ProxySettings ProxySettings { get; private set; }

        public void SetProxySettings(ProxySettings proxySettings)
        {
            CheckDisposed();
            ProxySettings = proxySettings;
            _tracer.WriteMessage(PelnelixTraceLevel.Information, "Proxy settings applied, proxy " + (proxySettings.UseProxy ? "used" : "not used"));
        }

        public void UpdateComponentFiles(string componentName, string[] updatedFiles)
        {
            CheckDisposed();
            foreach (var file in updatedFiles)
            {
                if (!File.Exists(file))
                {
                    throw new PelnelixException(string.Format("Updated file of component {0} not found: {1}", componentName, file), 0x80000002);
                }

                _tracer.WriteMessage(PelnelixTraceLevel.Information, string.Format("Component {0}: file {1} updated", componentName, file));
            }
        }

        public void Dispose()
        {
            _disposed = true;
        }

        private void CheckDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("RenviliaPelnelixServiceLocator");
            }
        }
    }
}
