/*
 * Adapts the EmbedIO WebSocket server to the library's IWebSocketServer. Start builds a WebServer
 * on the configured URL and registers this instance for path "/". EmbedIO then calls the protected
 * overrides for each connection, frame, message and disconnect. Those overrides keep a
 * lock-guarded list of sessions keyed by socket context and pass each session on to subscribers
 * through the public events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.WebSocket;
using Braroro.Elvovia.TC.Libs.WebSocket.EmbedIo.Config;
using Unosquare.Labs.EmbedIO;
using Unosquare.Labs.EmbedIO.Modules;

namespace Braroro.Elvovia.TC.Libs.WebSocket.EmbedIo
{
    public class EmbedIoWsServer : WebSocketsServer, IWebSocketServer
    {
        private readonly IWebSocketConfiguration config;
        private WebServer webServer;
        public event EventHandler<ConnectedEventArgs> Connected;
        public event EventHandler<DisconnectedEventArgs> Disconnected;
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;
        public event EventHandler<FrameReceivedEventArgs> FrameReceived;

        private readonly List<EmbedIoWsSession> sessions = new List<EmbedIoWsSession>();

        private readonly object sessionsLock = new object();

        public EmbedIoWsServer(IWebSocketConfiguration config) : base(true, 0)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// Falls back to a fixed name when the configuration leaves ServerName null.
        /// </summary>
        public override string ServerName => config.ServerName ?? "Server Undefined";

        public void Start()
        {
            // Checked before Stop, so a missing URL throws without touching a server that is
            // already running.
            if (config.ServerUrl == null)
            {
                throw new ArgumentNullException("ServerUrl can't be null");
            }

            // Disposes any earlier WebServer, so a repeated Start replaces it instead of leaving
            // it running.
            Stop();

            webServer = new WebServer(config.ServerUrl, Constants.RoutingStrategy.Regex);
            webServer.RegisterModule(new WebSocketsModule());
            // Routes connections on path "/" to this instance, which is how the overrides below
            // receive their callbacks.
            webServer.Module<WebSocketsModule>().RegisterWebSocketsServer<EmbedIoWsServer>("/", this);
            // Not awaited, so Start returns while the server keeps running in the background. A
            // listener that cannot start (the address is in use) has faulted the task already,
            // and Start throws that error.
            var running = webServer.RunAsync();
            if (running.IsFaulted)
                running.GetAwaiter().GetResult();
        }

        public void Stop()
        {
            // Null-conditional, so Stop does nothing before the first Start.
            webServer?.Dispose();
        }

        /// <summary>
        /// Creates a session with a fresh id for each connection. The local endpoint is preferred
        /// over the remote one, both for the log line and for the event arguments.
        /// </summary>
        protected override void OnClientConnected(IWebSocketContext context, IPEndPoint localEndPoint, IPEndPoint remoteEndPoint)
        {
            var session = new EmbedIoWsSession(context);
            var ipEndpoint = localEndPoint ?? remoteEndPoint;
            Logger.Info($"Web Socket - client connected: IP client={ipEndpoint.Address}, Session Id={session.SessionId}");
            Connected?.Invoke(this, new ConnectedEventArgs(session, localEndPoint ?? remoteEndPoint));
            // Every read and write of sessions happens under sessionsLock.
            lock (sessionsLock)
            {
                sessions.Add(session);
            }
        }

        /// <summary>
        /// Removes the session under the lock before raising Disconnected. Later lookups for this
        /// context then return null.
        /// </summary>
        protected override void OnClientDisconnected(IWebSocketContext context)
        {
            var session = GetSession(context);
            lock (sessionsLock)
            {
                sessions.Remove(session);
            }
            Logger.Info($"Web Socket - client disconnected: Session Id={session.SessionId}");

            Disconnected?.Invoke(this, new DisconnectedEventArgs(session));
        }

        /// <summary>
        /// Raised once for each frame. The adapter exposes EndOfMessage, so handlers can tell
        /// whether a frame is the last fragment of a message.
        /// </summary>
        protected override void OnFrameReceived(IWebSocketContext context, byte[] buffer, IWebSocketReceiveResult result)
        {
            var session = GetSession(context);
            Logger.Trace($"Web Socket - frame received: Session Id={session.SessionId}");

            FrameReceived?.Invoke(this, new FrameReceivedEventArgs(GetSession(context), buffer, new EmbedIoIWsReceiveInfos(result)));
        }

        /// <summary>
        /// Passes the session and the buffer EmbedIO supplies; the receive result is not forwarded.
        /// </summary>
        protected override void OnMessageReceived(IWebSocketContext context, byte[] buffer, IWebSocketReceiveResult result)
        {
            var session = GetSession(context);
            Logger.Trace($"Message received: Session Id={session.SessionId}");
            MessageReceived?.Invoke(this, new MessageReceivedEventArgs(session, buffer));
        }

        /// <summary>
        /// Linear scan comparing contexts by reference, since interfaces cannot overload ==.
        /// Returns null when no stored session uses this context.
        /// </summary>
        private EmbedIoWsSession GetSession(IWebSocketContext context)
        {
            lock (sessionsLock)
            {
                return sessions.FirstOrDefault(s => s.Context == context);
            }
        }
    }
}
