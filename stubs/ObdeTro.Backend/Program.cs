// Stand-in for the product's back end, which is not part of this project.
// Usage: ObdeTro.Backend.exe <wcfPort> <restPort> <mlPort> [seed.json]
using System;
using System.Threading;

namespace ObdeTro.Backend
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: ObdeTro.Backend.exe <wcfPort> <restPort> <mlPort> [seed.json]");
                Environment.Exit(2);
            }

            using (new Backend(int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]), args.Length > 3 ? args[3] : null))
            {
                Console.WriteLine("ObdeTro back end stand-in: WCF http://127.0.0.1:" + args[0] + "/{ManagementService,UpdateService,MonitoringService}, REST http://127.0.0.1:" + args[1] + "/, ML http://127.0.0.1:" + args[2] + "/");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
