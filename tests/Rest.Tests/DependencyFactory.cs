using System.Net;
using System.Net.Sockets;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Xunit;

// The web host and the token tests move the shared Clock and bind ports: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rest.Tests
{
    /// <summary>
    /// A program's dependency factory.
    /// </summary>
    public class DependencyFactory : DependencyFactoryBase<DependencyFactory>
    {
        /// <summary>
        /// A factory with the base libraries the service program registers, and the REST client.
        /// </summary>
        public static IDependencyFactory Create()
        {
            return new DependencyFactory().UseDependencyInjectionUnity()
                .UseIO()
                .UseJsonNewtonsoft()
                .UseJsonConfigAdapter()
                .UseSerialization()
                .UseAbstractions()
                .UseMicrosoftRestClient();
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
