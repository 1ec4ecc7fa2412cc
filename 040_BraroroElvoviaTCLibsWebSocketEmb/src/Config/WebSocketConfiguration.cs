/*
 * Plain settings class tagged with the "WebSocket" section name; UseEmbedIo registers it as the
 * IWebSocketConfiguration implementation.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.WebSocket.EmbedIo.Config
{
    [ConfigSection("WebSocket")]
    public class WebSocketConfiguration : IWebSocketConfiguration
    {
        public string Type { get; set; }
        public string ServerName { get; set; }
        public string ServerUrl { get; set; }
    }
}
