/*
 * Session contract: an id, cookies, AddCookie, and SendAsync for text with optional Encoding or
 * for raw bytes.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Abstractions.WebSocket
{
    public interface IWebSocketSession
    {
        string SessionId { get; }
        /// <summary>
        /// IEnumerator, not IEnumerable, so it cannot feed foreach directly.
        /// </summary>
        IEnumerator<Cookie> Cookies { get; }
        Task SendAsync(string message, Encoding encoding = null, CancellationToken cancellationToken = default);
        Task SendAsync(byte[] bytes, CancellationToken cancellationToken = default);
        void AddCookie(Cookie cookie);
    }
}
