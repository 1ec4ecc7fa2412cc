/*
 * Hosted bridge from a message broker to a TLS socket. It gets a token over REST, resolves the
 * listener host and connects with TLS 1.2; after the handshake it sends one version byte and waits
 * for that byte back. Only then does it send the token as datagram type 1, connect to the broker
 * and subscribe. Each broker message is PER-decoded as a SPATEM, split into one message per
 * intersection, re-encoded, wrapped in PayloadWithTLC and sent as datagram type 5. Event handlers
 * share the version flag, the last authorization reply and the time of the last TLS data;
 * disconnects, socket errors and silence all restart InitChannel.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using System;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer;
using Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer.Config;
using System.Security.Authentication;
using Braroro.Elvovia.TC.Libs.Abstractions.TcpClient;
using braroro.elvovia.its.etsi.ts;
using Braroro.Elvovia.Libs.Serialization;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.Mapping;
using System.Linq;
using Newtonsoft.Json;
using Unosquare.Swan;
using System.Net;
using System.Diagnostics;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    public class IVRIDispatcherAdapter : HostedServiceBase
    {
        #region Fields
        private readonly Config.IIVRIDispatcherAdapterConfiguration _configuration;
        private readonly Libs.Messaging.RabbitMq.IRabbitMqClient _messageBroker;
        private readonly ISslClient _sslClient;
        private readonly ISslClientConfiguration _sslClientConfiguration;
        private readonly IJsonSerializer _jsonSerializer;
        private readonly IRestClient _restClient;
        /// <summary>
        /// Replaced on every InitChannel call; its Token is what SendDatagram sends once the
        /// version byte comes back.
        /// </summary>
        private AuthorizationResponse _authorizationResponse;
        private Stopwatch _stopWatch = new Stopwatch();
        /// <summary>
        /// False from each InitChannel until a valid version reply; while false, broker messages
        /// are dropped and TLS data is checked as a version reply.
        /// </summary>
        private bool _protocolVersionReceived;
        /// <summary>
        /// The single byte sent after each handshake and expected back unchanged.
        /// </summary>
        private byte[] _protocolVersion = new byte[] { 0x01 };
        /// <summary>
        /// Refreshed by any TLS data; ProcessReceiveSpatem compares it with
        /// TimeOutReceiveTcpResponse to detect a silent channel.
        /// </summary>
        private DateTime _lastSslResponseReceived = Clock.Now;
        #endregion

        #region Constructor
        public IVRIDispatcherAdapter(Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter.Config.IIVRIDispatcherAdapterConfiguration configuration, Braroro.Elvovia.TC.Libs.Abstractions.TcpClient.ISslClient sslClient, ISslClientConfiguration sslClientConfiguration, Braroro.Elvovia.TC.Libs.Messaging.RabbitMq.IRabbitMqClient messageBroker, IRestClient restClient, Braroro.Elvovia.Libs.Serialization.IJsonSerializer jsonSerializer)
        {
            this._configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            this._sslClient = sslClient ?? throw new ArgumentNullException(nameof(sslClient));
            this._sslClientConfiguration = sslClientConfiguration ?? throw new ArgumentNullException(nameof(sslClientConfiguration));
            this._messageBroker = messageBroker ?? throw new ArgumentNullException(nameof(messageBroker));
            this._restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            this._jsonSerializer = jsonSerializer ?? throw new ArgumentNullException(nameof(jsonSerializer));
        }

        #endregion

        #region Methods
        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            // Handlers are attached before InitChannel so the events of the first connection
            // attempt are not missed; the method then returns at once, as all further work runs in
            // these handlers and scheduled retries.
            _messageBroker.MessageReceived += _messageBroker_MessageReceived;
            _sslClient.Connected += this._sslClient_Connected;
            _sslClient.Handshaked += this._sslClient_Handshaked;
            _sslClient.Disconnected += this._sslClient_Disconnected;
            _sslClient.SocketError += this._sslClient_SocketError;
            _sslClient.MessageReceived += this._sslClient_MessageReceived;

            this.InitChannel();

            return Task.CompletedTask;
        }

        private void _sslClient_Handshaked(object sender, ConnectionEventArgs e)
        {
            // The server's reply arrives in _sslClient_MessageReceived, which checks it in
            // SynchronizeStartTcpConnect.
            _sslClient.SendAsync(_protocolVersion);
        }

        private void _sslClient_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            Logger.Info($"Received message - Offset: { e.Offset}, Size: { e.Size}, Value: { BitConverter.ToString(e.Buffer.SubArray(e.Offset, e.Size))}");            
            // Every receipt counts as activity, so any server traffic keeps the channel from being
            // judged silent.
            this._lastSslResponseReceived = Clock.Now;
            if (!_protocolVersionReceived && e.Buffer.Length > 0)
            {
                // Offset and Size are passed so the check looks only at the received slice of the
                // buffer.
                this.SynchronizeStartTcpConnect(e.Buffer, e.Size, e.Offset);
            }
         
        }

        private void _sslClient_SocketError(object sender, Libs.Abstractions.TcpClient.ErrorEventArgs e)
        {
            Logger.Warn($"{e.Error}");
            // Rebuilds the channel with a fresh token; InitChannel clears the version flag, so
            // broker messages are dropped until the new handshake completes.
            InitChannel();
        }

        private void _sslClient_Disconnected(object sender, ConnectionEventArgs e)
        {
            Logger.Warn("TCP channel Disconnected!!!!");
            InitChannel();
        }

        private void _sslClient_Connected(object sender, ConnectionEventArgs e)
        {
            Logger.Info("TCP Client connected");            
        }

        private void InitChannel() 
        {
            try
            {
                // Cleared first so no SPAT is sent on a channel that has not confirmed the
                // protocol version.
                _protocolVersionReceived = false;
                // Never null: on any failure it is an empty reply with a null Token, which leads
                // to the retry branch.
                _authorizationResponse = this.GetAuthorizationResponse();
                if (_authorizationResponse.Token != null && _authorizationResponse.Token != "")
                {
                    // Only the first resolved address is used.
                    var ip = System.Net.Dns.GetHostEntry(_authorizationResponse.Details.Listener.Host);
                    if (ip.AddressList.Length > 0)
                    {
                        // Does not block; the outcome comes back through the Connected,
                        // Handshaked, SocketError and Disconnected events.
                        _sslClient.ConnectAsync(SslProtocols.Tls12, ip.AddressList[0].ToString(), _authorizationResponse.Details.Listener.Port);
                    }
                }
                else
                {
                    Logger.Warn($"Error on Get Authorization token. The service will try to connect after {_configuration.TimeOutReceiveTcpResponse} seconds.");
                    // Schedules a retry after TimeOutReceiveTcpResponse seconds (for example 30
                    // gives 30000 ms) without blocking the calling thread, so retries repeat while
                    // the token stays empty.
                    ScheduleInitChannel();
                }
            }
            catch (Exception ex)
            {
                // Failures such as host resolution errors retry after the same delay as a missing
                // token.
                ScheduleInitChannel();
                Logger.Warn($"Error on connect TCP client. Server: {_authorizationResponse.Details.Listener.Host}. Port: {_authorizationResponse.Details.Listener.Port}. {ex.Message}");
            }
        }

        private void ScheduleInitChannel()
        {
            // Task.Delay plus ContinueWith runs InitChannel later on a pool thread without
            // blocking the caller; each failed attempt schedules the next one.
            Task.Delay(TimeSpan.FromSeconds(_configuration.TimeOutReceiveTcpResponse)).ContinueWith(_ => InitChannel());
        }
        private void SynchronizeStartTcpConnect(byte[] buffer, long size, long offset)
        {
            // Accepted only when exactly one byte arrived and it equals 0x01; a read holding the
            // version byte together with other bytes is rejected and the flag stays false.
            if (buffer.Length > offset && size == 1 && buffer[offset] == _protocolVersion[0])
            {
                this._protocolVersionReceived = true;
                Logger.Info($"Protocol version received");
                // The token goes out as ASCII in a type 1 datagram before the broker subscription
                // starts, so SPAT traffic only begins after it; each reconnection connects and
                // subscribes again.
                SendDatagram(1, System.Text.Encoding.ASCII.GetBytes(_authorizationResponse.Token));
                _messageBroker.Connect();
                _messageBroker.Subscribe(_configuration.MessageBrokerIncomingTopics);
                
            }
            else
            {
                Logger.Info($"Received not Protocol version. Buffer length: {buffer.Length}. Buffer: {buffer.ToText()}.");
            }
        }


        private void _messageBroker_MessageReceived(object sender, Libs.PubSub.MessageProtocolEventArgs e)
        {
            // Messages arriving while the flag is false are logged and discarded, not queued.
            Logger.Debug("Message broker message received. " + (!_protocolVersionReceived ? "Spat NOT sent. Channel Disconnected" : ""));            
            if (_protocolVersionReceived)
            {
                ProcessReceiveSpatem(e.Message);
            }
        }

        private void ProcessReceiveSpatem(byte[] message)
        {
            try
            {
                // With a 30 s limit and the last TLS data 31 s ago, the channel is re-initialised
                // and this message is discarded.
                if ((Clock.Now - this._lastSslResponseReceived).TotalSeconds > this._configuration.TimeOutReceiveTcpResponse) 
                {
                    this.InitChannel();                    
                    return;
                }

                Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer perDecodeBuffer = new Com.Garlabex.Asn1.Runtime.Asn1PerDecodeBuffer(message, false);
                SPATEM spatem = new SPATEM();
                spatem.Decode(perDecodeBuffer);

                // One intersection is forwarded unchanged; with several, each goes into a new
                // SPATEM that keeps only the header and that intersection, so 3 intersections give
                // 3 type 5 datagrams and 0 give none.
                if (spatem.spat.intersections.elements.Length == 1)
                {                    
                    this.SendSPAT(spatem);
                }
                else
                {
                    foreach (var item in spatem.spat.intersections.elements)
                    {
                        SPATEM sPATEM = new SPATEM();
                        sPATEM.header = spatem.header;
                        sPATEM.spat = new SPAT();
                        sPATEM.spat.intersections = new IntersectionStateList();
                        sPATEM.spat.intersections.elements = new IntersectionState[1] { item };
                        this.SendSPAT(sPATEM);
                    }
                }                                              
            }
            catch (Exception ex)
            {
                // Decode errors drop this message only; the channel is left as it is.
                Logger.Warn($"Error on decode Spatem {ex.Message}");
            }

        }

        private void SendSPAT(SPATEM spatToSend)
        {
            try
            {
                // Callers pass exactly one intersection, which supplies the identifiers and the
                // time.
                IntersectionState item = spatToSend.spat.intersections.elements[0];
                PayloadWithTLC payloadWithTLC = new PayloadWithTLC();

                // TLCIdentifier keeps only the last four digits of each code.
                payloadWithTLC.TLC = new TLCIdentifier { IntersectionCode = (int)item.id.id.mValue, RegionCode = (int)item.id.region.mValue };
                payloadWithTLC.PayloadType = 1;
                // The reference date only picks the year; minute of year plus timeStamp in ms
                // gives a UTC time, e.g. moy 60 and 500 give 01:00:00.500 on 1 January.
                DateTime horaSpat = Extension.Moy2DateTime(DateTime.Now, (int)item.moy.mValue, (int)item.timeStamp.mValue);
                // The DateTime has Utc kind, so the offset is zero and the result is milliseconds
                // since the Unix epoch.
                payloadWithTLC.OriginUTCTimestamp = new DateTimeOffset(horaSpat).ToUnixTimeMilliseconds();
                Logger.Info($"Send SPAT. Region {item.id.region}, Intersection {item.id.id}.");

                Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer perEncodeBuffer = new Com.Garlabex.Asn1.Runtime.Asn1PerEncodeBuffer(false);
                // Re-encoding makes each split message carry only its own intersection.
                spatToSend.Encode(perEncodeBuffer);

                payloadWithTLC.Payload = perEncodeBuffer.MsgCopy;

                this.SendDatagram(5, payloadWithTLC.ToByteArray());
            }
            catch (Exception ex)
            {
                Logger.Warn($"Error on send SPAT {ex.Message}");
            }
        }

        /// <summary>
        /// Wraps a payload as one frame in one datagram: 0xAA 0xBB, size, type byte, payload;
        /// SendAsync is not awaited.
        /// </summary>
        private void SendDatagram(byte datagramType, byte[] payload)
        {
            try
            {
                var datagramFrameData = new DatagramFrameData();
                datagramFrameData.DatagramType = datagramType;
                datagramFrameData.Data = payload;
                var frame = new DatagramFrame();
                frame.Data = datagramFrameData;
                var frameList = new List<DatagramFrame>();
                frameList.Add(frame);

                var datagram = new Datagram();
                datagram.Frames = frameList.ToArray();

                var buf = datagram.ToByteArray();
                this._sslClient.SendAsync(buf);
                // Type 1 carries the token, so its bytes are masked in the log.
                Logger.Debug($"Datagram Sent. DatagramType: {datagramType}. Datagram: {(datagramType == 1 ? "***" : BitConverter.ToString(buf))}");
            }
            catch (Exception ex)
            {
                Logger.Warn($"Error on send a Datagram. DatagramType: {datagramType}. Message: {ex.Message}");
            }
        }
        /// <summary>
        /// A non-200 status, an empty body or an exception all yield a new empty reply, leaving
        /// Token null for InitChannel to detect.
        /// </summary>
        private AuthorizationResponse GetAuthorizationResponse()
        {
            AuthorizationResponse authorizationResponse = new AuthorizationResponse();

            try
            {
                var request = this.CreateAuthorizationRequest();
                var response = this._restClient.SendRequest(request);

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var rsp = response.Content?.ReadAsString();
                    if (rsp != null && rsp != "")
                    {
                        authorizationResponse = this._jsonSerializer.Deserialize<AuthorizationResponse>(rsp);
                        Logger.Info($"Authorization OK. Host: {authorizationResponse.Details.Listener.Host}. Port: {authorizationResponse.Details.Listener.Port}");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn($"Error on send rest request {ex.Message}");
            }
    
            return authorizationResponse;
        }
       
        private IRestRequest CreateAuthorizationRequest()
        {
            var request = this._restClient.CreateRequest(null, RestMethod.Post, RestContentType.Json);

            AuthorizationRequest req = new AuthorizationRequest();
            req.Domain = this._configuration.AuthDomain;
            req.Type = this._configuration.AuthType;
            req.Protocol = this._configuration.AuthProtocol;
            req.Details = new AuthorizationRequestDetails();
            req.Details.SecurityMode = this._configuration.AuthSecurityMode;
            req.Details.TlcIdentifiers = this._configuration.TlcIdentifiers.ToArray();

            // This static header token from configuration authenticates the call; the token in the
            // reply is a different value.
            request.AddHeader("X-Authorization", this._configuration.AuthToken);

            request.AddContent(this._jsonSerializer.Serialize(req), RestContentType.Json);

            return request;
        }

        #endregion
    }
}
