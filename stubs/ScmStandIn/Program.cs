// Stand-in for the Windows service control manager: runs a service exe's own Main in an AppDomain
// configured from the exe's .config, takes the services Main hands to ServiceBase.Run (through the
// hook Mono's ServiceBase offers its service host, the static field RunService), with the exe's
// folder as the working directory (as mono-service -d does), so the product's relative folders
// (the data folder .\data\) land beside it; calls OnStart,
// reports COM registration as unavailable on this host, runs until SIGINT (Ctrl-C) or SIGTERM,
// then calls OnStop.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ScmStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: ScmStandIn <service.exe> [service arguments]");
                return 2;
            }
            var servicePath = Path.GetFullPath(args[0]);
            var setup = new AppDomainSetup
                {
                    ApplicationBase = Path.GetDirectoryName(servicePath),
                    ConfigurationFile = servicePath + ".config",
                };
            Directory.SetCurrentDirectory(setup.ApplicationBase);
            var domain = AppDomain.CreateDomain(Path.GetFileNameWithoutExtension(servicePath), null, setup);
            var host = (ServiceHost)domain.CreateInstanceFromAndUnwrap(Assembly.GetExecutingAssembly().Location, typeof(ServiceHost).FullName);
            return host.Run(servicePath, args.Skip(1).ToArray());
        }
    }
}
