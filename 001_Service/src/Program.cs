/*
 * Entry point: runs one Service instance under the service host through ServiceBase.Run, which
 * blocks until it stops.
 */
using System.ServiceProcess;

namespace Service
{
    static class Program
    {
        private static void Main()
        {
            var servicesToRun = new ServiceBase[]
				{
					new Service()
				};
            ServiceBase.Run(servicesToRun);
        }
    }
}
