/*
 * Wraps one EmbedIO socket context as a library session. It provides a random GUID id, access to
 * the context's cookies, and text or byte sends that go straight to the context's socket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.Abstractions.WebSocket;
using Unosquare.Labs.EmbedIO;

namespace Braroro.Elvovia.TC.Libs.WebSocket.EmbedIo
{
    public class EmbedIoWsSession : IWebSocketSession
    {

        /// <summary>
        /// A new GUID string per instance, so each connection's session gets its own id.
        /// </summary>
        public string SessionId { get; } = Guid.NewGuid().ToString();

        public EmbedIoWsSession(IWebSocketContext context)
        {
            Context = context;
        }

        /// <summary>
        /// Returns a new enumerator over the context's cookies on every call.
        /// </summary>
        public IEnumerator<Cookie> Cookies => Context.CookieCollection.Cast<Cookie>().GetEnumerator();

        public IWebSocketContext Context { get; }

        public Task SendAsync(string message, Encoding encoding = null, CancellationToken cancellationToken = new  CancellationToken())
        {
            // Encodes with UTF-8 unless another encoding is given, then sends with the flag true.
            // GetBytes throws on a null message.
            return Context.WebSocket.SendAsync((encoding ?? Encoding.UTF8).GetBytes(message), true, cancellationToken);
        }

        public Task SendAsync(byte[] bytes, CancellationToken cancellationToken = new CancellationToken())
        {
            // Sends the bytes unchanged with the flag false, unlike the string overload.
            return Context.WebSocket.SendAsync(bytes, false, cancellationToken);
        }

        public void AddCookie(Cookie cookie)
        {
            Context.CookieCollection.Add(cookie);
        }
    }
}
