/*
 * A local HTTP listener on a free loopback port. It answers each request from a background loop
 * and records it before the test's handler picks the status and JSON body. Tests read Requests
 * after their calls return, in arrival order.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Rest.Tests
{
    /// <summary>
    /// A local HTTP server standing in for the main server and the token server: it records each
    /// request and answers with what the test's handler returns.
    /// </summary>
    public sealed class HttpStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<Request, (int Status, string Json)> handler;

        public record Request(string Method, string Path, string Query, string Accept, string Authorization, string ContentType, string Body);

        public HttpStandIn(Func<Request, (int Status, string Json)> handler)
        {
            this.handler = handler;
            // FreePort releases the port before the listener binds it here, so the address is only
            // known free at the time it was probed.
            BaseAddress = $"http://127.0.0.1:{DependencyFactory.FreePort()}/";
            listener.Prefixes.Add(BaseAddress);
            listener.Start();
            // Serve runs in the background; the constructor returns once the listener has started.
            Task.Run(Serve);
        }

        public string BaseAddress { get; }

        public ConcurrentQueue<Request> Requests { get; } = new ConcurrentQueue<Request>();

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // Closing the listener in Dispose makes the pending wait throw, and this ends the
                // loop.
                try { context = await listener.GetContextAsync(); } catch { return; }
                var r = context.Request;
                var request = new Request(r.HttpMethod, r.Url.AbsolutePath, r.Url.Query, r.Headers["Accept"], r.Headers["Authorization"],
                    r.ContentType, new StreamReader(r.InputStream).ReadToEnd());
                Requests.Enqueue(request);
                var (status, json) = handler(request);
                // A null JSON from the handler becomes an empty body.
                var bytes = Encoding.UTF8.GetBytes(json ?? "");
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
