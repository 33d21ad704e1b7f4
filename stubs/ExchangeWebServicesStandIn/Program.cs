// Stand-in for Exchange Web Services: runs the endpoint on 127.0.0.1:<port>/EWS/Exchange.asmx and writes each sent message to <folder>, until the process is ended.
using System;
using System.IO;
using System.Threading;

namespace ExchangeWebServicesStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Usage: ExchangeWebServicesStandIn <port> <folder for sent messages>");
                return 2;
            }
            using (var server = new ExchangeWebServicesServer(port, args[1]))
            {
                Console.WriteLine("Exchange Web Services stand-in at {0}; sent messages go to {1}", server.Url, Path.GetFullPath(args[1]));
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
