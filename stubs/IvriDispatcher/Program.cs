// Stand-in for the IVRI dispatcher: starts it from the command line.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace IvriDispatcher
{
    /// <summary>
    /// IvriDispatcher [REST port, default 8090] [TLS port, default 8443] [certificate file, default
    /// ivridispatcher.cer in the temp folder] [token, default ivri-token; "" for none].
    /// Records to the console.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            using var dispatcher = new Dispatcher(
                int.Parse(args.ElementAtOrDefault(0) ?? "8090"),
                int.Parse(args.ElementAtOrDefault(1) ?? "8443"),
                args.ElementAtOrDefault(2) ?? Path.Combine(Path.GetTempPath(), "ivridispatcher.cer"),
                Console.Out);
            dispatcher.Token = args.ElementAtOrDefault(3) ?? dispatcher.Token;
            Console.WriteLine($"IVRI dispatcher: REST {dispatcher.BaseAddress}, TLS port {dispatcher.TlsPort}, certificate {dispatcher.CertificateFile}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
