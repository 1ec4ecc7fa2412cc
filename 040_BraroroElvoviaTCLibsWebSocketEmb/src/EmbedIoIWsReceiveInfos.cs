/*
 * Adapts an EmbedIO receive result to the library's receive-info interface and exposes only
 * whether the frame ends a message.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.WebSocket;
using Unosquare.Labs.EmbedIO;

namespace Braroro.Elvovia.TC.Libs.WebSocket.EmbedIo
{
    public class EmbedIoIWsReceiveInfos : IWebSocketReceiveInfos
    {
        private readonly IWebSocketReceiveResult result;

        public EmbedIoIWsReceiveInfos(IWebSocketReceiveResult result)
        {
            this.result = result;
        }

        public bool EndOfMessage => result.EndOfMessage;
    }
}
