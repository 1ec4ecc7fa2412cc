using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.TcpClient;
using Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer.Config;

namespace Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer {
    /// <summary>
    /// Provide a set of extension methods for the IDependencyFactory
    /// </summary>
    public static class DependencyFactoryExtensions {
        /// <summary>
        /// Register the dependencies for the NetCoreServer TcpClient
        /// </summary>
        /// <param name="dependencyFactory">the dependency container</param>
        /// <returns></returns>
        public static IDependencyFactory UseNetCoreServerTcpClient(this IDependencyFactory dependencyFactory) {
            // Configs are registered next to their client types so that resolving ITcpClient or
            // ISslClient finds its settings in the container.
            dependencyFactory.RegisterConfig<ITcpClientConfiguration, TcpClientConfiguration>();
            dependencyFactory.RegisterType<ITcpClient, TcpClient>();

            // The SSL client has its own configuration section, separate from the plain TCP one,
            // so both clients can point at different servers.
            dependencyFactory.RegisterConfig<ISslClientConfiguration, SslClientConfiguration>();
            dependencyFactory.RegisterType<ISslClient, SslClient>();

            return dependencyFactory;
        }

        /// <summary>
        /// Resolve the dependencies for the NetCoreServer TcpClient
        /// </summary>
        /// <param name="dependencyResolver">the dependency resolver instance</param>
        /// <param name="config">the config instance for the TcpClient</param>
        /// <returns>A TcpClient instance</returns>
        public static ITcpClient ResolveTcpClient(this IDependencyResolver dependencyResolver, ITcpClientConfiguration config) {
            // The config is passed as an explicit (type, instance) override, so this TcpClient
            // uses the given settings instead of the registered ITcpClientConfiguration.
            return dependencyResolver.Resolve<ITcpClient>((typeof(ITcpClientConfiguration), config));
        }
    }
}
