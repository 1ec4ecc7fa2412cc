/*
 * Describes the WebSocket settings; the server reads its name and listening URL.
 */
namespace Braroro.Elvovia.TC.Libs.WebSocket.EmbedIo.Config
{
    public interface IWebSocketConfiguration
    {
        string Type { get; set; }
        string ServerName { get; set; }
        string ServerUrl { get; set; }
    }
}
