// Stand-in for the legacy OMNIA system: starts the OMNIA peer of the IPC.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace OmniaPeer
{
    /// <summary>
    /// OmniaPeer [name, default OMNIA] [processi.ini, default the one beside the program]
    /// [record file, default omniapeer.log beside the program]. Each input line
    /// "PROCESS HEXBYTES" delivers those bytes to that process.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var peer = new Peer(
                args.ElementAtOrDefault(0) ?? "OMNIA",
                args.ElementAtOrDefault(1) ?? Path.Combine(AppContext.BaseDirectory, "processi.ini"),
                args.ElementAtOrDefault(2) ?? Path.Combine(AppContext.BaseDirectory, "omniapeer.log"));
            peer.Start();
            Console.WriteLine("OMNIA peer listening; type PROCESS HEXBYTES to deliver a packet");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    Console.WriteLine(peer.Deliver(parts[0], Convert.FromHexString(parts[1].Replace(" ", ""))) ? "delivered" : parts[0] + " is not connected");
                }
                catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
                {
                    Console.WriteLine("usage: PROCESS HEXBYTES");
                }
            }

            // Without input (started in the background) it keeps serving until stopped.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
