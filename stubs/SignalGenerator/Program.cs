// Stands in for the signal generator instrument: runs its SCPI server on the loopback port given
// on the command line.
using System;
using System.Threading;

namespace SignalGenerator
{
    internal static class Program
    {
        /// <summary>
        /// Serves on 127.0.0.1 at the port given as the only argument until the process is ended.
        /// </summary>
        private static void Main(string[] args)
        {
            SignalGeneratorServer server = new SignalGeneratorServer(int.Parse(args[0]));
            server.Start();
            Console.WriteLine("Signal generator stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
