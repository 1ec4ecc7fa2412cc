/*
 * Wires the EmbedIO implementation into a dependency factory. It registers the configuration
 * binding and makes EmbedIoWsServer the type behind IWebSocketServer.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.WebSocket;
using Braroro.Elvovia.TC.Libs.WebSocket.EmbedIo.Config;

namespace Braroro.Elvovia.TC.Libs.WebSocket.EmbedIo
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseEmbedIo(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterConfig<IWebSocketConfiguration, WebSocketConfiguration>();

            dependencyFactory.RegisterType<IWebSocketServer, EmbedIoWsServer>();

            // Returns the same factory so further registrations can be chained.
            return dependencyFactory;
        }
    }
}
