// Stand-in for the Windows service control manager: the part that lives in the service's AppDomain.
using System;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;

namespace ScmStandIn
{
    public sealed class ServiceHost : MarshalByRefObject
    {
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private static string[] _arguments;
        private static int _exitCode;

        public int Run(string servicePath, string[] arguments)
        {
            _arguments = arguments;
            var assembly = Assembly.LoadFrom(servicePath);
            var hook = typeof(ServiceBase).GetField("RunService", BindingFlags.Static | BindingFlags.NonPublic);
            var hookType = typeof(ServiceBase).GetNestedType("RunServiceCallback", BindingFlags.NonPublic);
            if (hook == null || hookType == null)
            {
                Console.Error.WriteLine("This runtime's ServiceBase offers no RunService hook.");
                return 1;
            }
            hook.SetValue(null, Delegate.CreateDelegate(hookType, typeof(ServiceHost).GetMethod("RunServices", BindingFlags.Static | BindingFlags.NonPublic)));

            // Main runs on a thread of the multithreaded apartment, as a service process's main
            // thread is on Windows.
            var main = assembly.EntryPoint;
            Exception failure = null;
            var thread = new Thread(() =>
                {
                    try
                    {
                        main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { arguments });
                    }
                    catch (TargetInvocationException e)
                    {
                        failure = e.InnerException;
                    }
                });
            thread.SetApartmentState(ApartmentState.MTA);
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                Console.Error.WriteLine("Main of {0} failed: {1}", servicePath, failure);
                return 1;
            }
            return _exitCode;
        }

        private static void RunServices(ServiceBase[] services)
        {
            foreach (var service in services)
            {
                Console.WriteLine("Starting service {0}", service.ServiceName);
                // OnStart gets the same arguments as Main, the ones after the exe path; under the
                // Windows service control manager, OnStart gets the parameters of the start
                // request instead, and Main gets the service's command line.
                if (!Invoke(service, "OnStart", new object[] { _arguments }))
                {
                    _exitCode = 1;
                    return;
                }
                Console.WriteLine("Service {0} started", service.ServiceName);
            }

            WaitForStopSignal();

            foreach (var service in services)
            {
                Console.WriteLine("Stopping service {0}", service.ServiceName);
                if (!Invoke(service, "OnStop", new object[0]))
                {
                    _exitCode = 1;
                }
                Console.WriteLine("Service {0} stopped", service.ServiceName);
            }
        }

        /// <summary>
        /// Runs a ServiceBase method. The one failure a service can survive here is COM registration
        /// (RegistrationServices.RegisterTypeForComClients), which Mono does not implement: it is
        /// reported and the service keeps running without COM clients.
        /// </summary>
        private static bool Invoke(ServiceBase service, string method, object[] arguments)
        {
            try
            {
                typeof(ServiceBase).GetMethod(method, Instance).Invoke(service, arguments);
                return true;
            }
            catch (TargetInvocationException e)
            {
                var inner = e.InnerException;
                if (inner is NotImplementedException && inner.TargetSite != null && inner.TargetSite.Name == "RegisterTypeForComClients")
                {
                    Console.WriteLine("COM registration is unavailable on this host: COM clients cannot connect.");
                    return true;
                }
                Console.Error.WriteLine("{0} of service {1} failed: {2}", method, service.ServiceName, inner);
                return false;
            }
        }

        /// <summary>Waits for SIGINT or SIGTERM through Mono.Posix's UnixSignal.</summary>
        private static void WaitForStopSignal()
        {
            var signalType = Type.GetType("Mono.Unix.UnixSignal, Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);
            var signumType = Type.GetType("Mono.Unix.Native.Signum, Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);
            var signals = Array.CreateInstance(signalType, 2);
            signals.SetValue(Activator.CreateInstance(signalType, Enum.Parse(signumType, "SIGINT")), 0);
            signals.SetValue(Activator.CreateInstance(signalType, Enum.Parse(signumType, "SIGTERM")), 1);
            Console.WriteLine("Running; press Ctrl-C or send SIGTERM to stop.");
            var index = (int)signalType.GetMethod("WaitAny", new[] { signals.GetType() }).Invoke(null, new object[] { signals });
            Console.WriteLine("{0} received", index == 0 ? "SIGINT" : "SIGTERM");
        }
    }
}
