using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.TcpClient;
using Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer.Config;

namespace Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer
{
    /// <summary>
    /// TCP client with optional automatic recovery. After an unrequested disconnect or socket error
    /// it reconnects with a delay that grows on each attempt and resets on success.
    /// </summary>
    public class TcpClient : ITcpClient, IDisposable
    {
        #region Private variables
        private NcsTcpClientWrapper client;
        private bool shutdownRequested = false;
        private bool connected;
        private int reconnectDelay = 1000;
        private readonly SemaphoreSlim reconnectSemaphore = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim connectionSemaphore = new SemaphoreSlim(1, 1);
        #endregion

        #region Public variables
        public readonly ITcpClientConfiguration config;
        #endregion

        #region Events
        /// <summary>
        /// This event occurs when the socket receives a connection request.
        /// </summary>
        public event EventHandler<Abstractions.TcpClient.ConnectionEventArgs> Connected;

        /// <summary>
        /// This event occurs when the socket disconnects or disconnection is requested.
        /// </summary>
        public event EventHandler<Abstractions.TcpClient.ConnectionEventArgs> Disconnected;

        /// <summary>
        /// This event occurs when data is sent from the client to the remote server.
        /// </summary>
        public event EventHandler<MessageSentEventArgs> MessageSent;

        /// <summary>
        /// This event occurs when a certain amount of bytes are received from the remote server.
        /// </summary>
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        /// <summary>
        /// This event occurs when any socket error happens.
        /// </summary>
        public event EventHandler<ErrorEventArgs> SocketError;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the TcpClient.NetCoreServer.TcpClient using the specified configuration.
        /// </summary>
        /// <param name="config">
        /// TCP client configuration parameters.
        /// </param>
        public TcpClient(ITcpClientConfiguration config)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }
        #endregion

        #region Public properties
        public bool AutomaticRecoveryEnabled { get; set; }

        /// <summary>
        /// False before the first connect, while no wrapper exists.
        /// </summary>
        public bool IsConnected => client?.IsConnected ?? false;
        #endregion

        #region Public methods
        public bool Connect()
        {
            return ConnectTcpClient(config.Server, config.Port, config.ReceiveBufferSize, config.SendBufferSize);
        }

        public bool Connect(string server, int port)
        {
            return ConnectTcpClient(server, port, config.ReceiveBufferSize, config.SendBufferSize);
        }

        public bool Connect(string server, int port, int? receiveBufferSize, int? sendBufferSize)
        {
            return ConnectTcpClient(server, port, receiveBufferSize, sendBufferSize);
        }

        public bool Connect(ITcpClientConfiguration configuration)
        {
            return ConnectTcpClient(configuration.Server, configuration.Port, configuration.ReceiveBufferSize,
                configuration.SendBufferSize);
        }

        public bool Disconnect()
        {
            // Set before disconnecting so that the resulting Disconnected event does not start
            // automatic recovery.
            shutdownRequested = true;
            // Returns false when no wrapper has been created yet.
            return client?.DisconnectAsync() ?? false;
        }

        public long Send(byte[] bytes)
        {
            // Returns 0 when no wrapper has been created yet.
            return client?.Send(bytes) ?? 0;
        }
        #endregion

        #region Private methods
        private bool ConnectTcpClient(string server, int port, int? receiveBufferSize, int? sendBufferSize)
        {
            // Serializes connects, including those started by ReconnectAsync. A new connect also
            // clears shutdownRequested, which re-enables recovery after an earlier Disconnect.
            connectionSemaphore.Wait();
            try
            {
                if (string.IsNullOrWhiteSpace(server))
                {
                    throw new ArgumentException("Server cannot be null or whitespace.", nameof(server));
                }

                // Ports 1 to 65535 are accepted. Zero and negatives are rejected.
                if (port <= 0 || port > 65535)
                {
                    throw new ArgumentOutOfRangeException(nameof(port), "Port must be between 1 and 65535.");
                }

                // TCP client connect IP address and port
                shutdownRequested = false;
                Logger.Info($"TCP client connecting to {server}:{port}...");

                // An existing wrapper is reused when it was created for the same server and port;
                // for another endpoint it is released and a new wrapper is created below.
                if (client != null)
                {
                    // A live connection is dropped, then the call waits 1000 ms before connecting
                    // again.
                    if (client.IsConnected)
                    {
                        client.Disconnect();
                        Clock.Wait(1000);
                    }
                    if (client.Address == server && client.Port == port)
                    {
                        return client.ConnectAsync();
                    }
                    client.Dispose();
                }

                // TCP client object
                client = new NcsTcpClientWrapper(server, port) { OptionKeepAlive = true };

                // The named handlers track connection state and drive recovery. The lambdas only
                // forward with this instance as the sender.
                client.Connected += OnClientConnected;
                client.Disconnected += OnClientDisconnected;
                client.SocketError += OnClientSocketError;
                client.MessageReceived += (sender, e) =>
                {
                    MessageReceived?.Invoke(this, e);
                };
                client.MessageSent += (sender, e) =>
                {
                    MessageSent?.Invoke(this, e);
                };

                // TCP client connect server
                return client.ConnectAsync();
            }
            finally
            {
                connectionSemaphore.Release();
            }

        }

        private async void OnClientConnected(object sender, Abstractions.TcpClient.ConnectionEventArgs e)
        {
            if (client != null)
            {
                // Sizes come from the configuration, not from the Connect arguments, and are
                // applied on every successful connect.
                if (config.ReceiveBufferSize.HasValue)
                {
                    client.OptionReceiveBufferSize = config.ReceiveBufferSize.Value;
                }

                if (config.SendBufferSize.HasValue)
                {
                    client.OptionSendBufferSize = config.SendBufferSize.Value;
                }
            }

            connected = true;
            // A successful connect resets the backoff, so the next outage starts again at 1
            // second.
            reconnectDelay = 1000;
            Logger.Debug($"Subsystem connected with ID: {e.Id}.");
            Connected?.Invoke(this, e);
        }

        private void OnClientDisconnected(object sender, Abstractions.TcpClient.ConnectionEventArgs e)
        {
            connected = false;
            Disconnected?.Invoke(this, e);
            // A manual Disconnect or Dispose suppresses recovery. A disconnect and a socket error
            // can both fire for one outage, and reconnectSemaphore queues them.
            if (!shutdownRequested && AutomaticRecoveryEnabled)
            {
                ReconnectAsync();
            }
        }

        private void OnClientSocketError(object sender, Abstractions.TcpClient.ErrorEventArgs e)
        {
            SocketError?.Invoke(this, e);
            if (!shutdownRequested && AutomaticRecoveryEnabled)
            {
                ReconnectAsync();
            }
        }

        private async void ReconnectAsync()
        {
            await reconnectSemaphore.WaitAsync();
            try
            {
                // An attempt that waited on the semaphore stops here if an earlier one already
                // connected or shutdown was requested.
                if (connected || shutdownRequested)
                {
                    return;
                }
                // Integer division shows whole seconds, for example 6000 ms is logged as 6.
                Logger.Info($"Retrying in {reconnectDelay / 1000} seconds.");
                await Task.Delay(reconnectDelay);
                // A Disconnect or Dispose during the delay cancels this attempt.
                if (shutdownRequested)
                {
                    return;
                }
                // Reconnects to the endpoint of the last connect, which may differ from the configuration.
                Connect(client.Address, client.Port);
                // The delay grows in 5 s steps up to a 60 s cap: 1000, 6000, 11000, ..., 56000,
                // then 60000.
                reconnectDelay = Math.Min(reconnectDelay + 5000, 60000);
            }
            catch (ObjectDisposedException)
            {
                // The client was disposed while this attempt was pending.
            }
            finally
            {
                try
                {
                    reconnectSemaphore.Release();
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>
        /// Releases the wrapped client and the semaphores.
        /// </summary>
        /// <param name="disposing">
        /// Indicator if we are disposing.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Set first so that callbacks raised while the wrapper shuts down do not schedule
                // a reconnect.
                shutdownRequested = true;
                client?.Dispose();
                reconnectSemaphore?.Dispose();
                connectionSemaphore?.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~TcpClient()
        {
            // Dispose(false) releases nothing here. The wrapper and semaphores are only released
            // through Dispose().
            Dispose(false);
        }
        #endregion
    }
}
