/*
 * Wraps an MQTTnet client behind blocking publish and subscribe calls and relays broker events as
 * .NET events. The underlying client is created and connected lazily on first use, under a lock,
 * and is built again after Close drops it. Subscribe records each topic list under the client id,
 * so the disconnect handler can wait, reconnect and subscribe to the same topics again. Topic
 * names pass through the configuration's formatter on publish, subscribe and unsubscribe.
 */
using MQTTnet;
using System.Buffers;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.Messaging.Mqtt.Config;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.PubSub.Events;

namespace Braroro.Elvovia.TC.Libs.Messaging.Mqtt;

public class MqttClient : IMqttClient, IPubSubClient
{ 
    public Guid Guid { get; } = Guid.NewGuid();

    private readonly IMqttConfiguration config;
    private readonly ICrypter crypter;
    private MQTTnet.IMqttClient? client;

    public event EventHandler<ConnectionEventArgs>? ConnectionSuccessful;
    public event EventHandler<ConnectionEventArgs>? Disconnected;
    public event EventHandler<ConnectionEventArgs>? ConnectionShutdown;
    public event EventHandler<MessageProtocolEventArgs>? MessageReceived;

    /// <summary>
    /// The first access connects to the broker synchronously; after Close, the next access builds
    /// and connects a fresh client.
    /// </summary>
    private MQTTnet.IMqttClient Client => client ?? (client = CreateClient());

    private readonly IDictionary<string, IEnumerable<string>> topicsPerClient = new Dictionary<string, IEnumerable<string>>();
    private readonly object theLock = new();

    public MqttClient(IMqttConfiguration config, ICrypter crypter)
    {
        this.config = config ?? throw new ArgumentNullException(nameof(config));
        this.crypter = crypter ?? throw new ArgumentNullException(nameof(crypter));
    }

    public void Close()
    {
        // Dropping the reference makes the next operation reconnect.
        client?.Dispose();
        client = null;
    }

    public bool Send(string topicName, byte[] message)
    {
        // Blocks on the async publish; returns true only when the broker reports Success.
        return InnerSend(topicName, message).Result;
    }

    private async Task<bool> InnerSend(string topicName, byte[] message)
    {
        var applicationMessage = new MqttApplicationMessageBuilder()
            .WithPayload(message)
            .WithTopic(config.FormatTopicName(topicName))
            .Build();

        var res = await Client.PublishAsync(applicationMessage);
        return res.ReasonCode == MqttClientPublishReasonCode.Success;
    }

    public bool Subscribe(IEnumerable<string> topics)
    {
        // Empty lists return false before any connection is made.
        if (topics.IsNullOrEmpty())
            return false;

        // Reading Client here connects if needed, so client is non-null on the next line; the list
        // is kept for resubscribing after a reconnect and replaces any earlier list.
        if (!string.IsNullOrEmpty(Client.Options.ClientId))
        {
            topicsPerClient[client!.Options.ClientId] = topics;
        }

        Client.SubscribeAsync(topics.Aggregate(new MqttClientSubscribeOptionsBuilder(), (b, x) => b.WithTopicFilter(new MqttTopicFilterBuilder().WithTopic(config.FormatTopicName(x)).Build())).Build()).Wait();
        // Removing and then adding keeps one handler attached however often Subscribe runs,
        // including from the reconnect path.
        Client.ApplicationMessageReceivedAsync -= OnReceived;
        Client.ApplicationMessageReceivedAsync += OnReceived;
        return true;
    }

    public void Unsubscribe()
    {
        // Only topics recorded by Subscribe are unsubscribed; with no client id or no earlier
        // subscription, nothing is sent.
        if (!string.IsNullOrEmpty(Client.Options.ClientId) && topicsPerClient.Remove(Client.Options.ClientId, out var topics))
        {
            Client.UnsubscribeAsync(topics.Aggregate(new MqttClientUnsubscribeOptionsBuilder(), (b, x) => b.WithTopicFilter(config.FormatTopicName(x))).Build()).Wait();
        }
    }

    private Task OnReceived(MqttApplicationMessageReceivedEventArgs e)
    {
        // A null application message yields a null topic and payload.
        MessageReceived?.Invoke(this, new MessageProtocolEventArgs(e.ApplicationMessage?.Topic, e.ApplicationMessage?.Payload.ToArray()));
        return Task.CompletedTask;
    }

    private MQTTnet.IMqttClient CreateClient()
    {
        // Rechecks the field inside the lock so that a client already stored by another caller is
        // reused.
        lock (theLock)
        {
            if (client != null)
                return client;

            const int RECONNECTING_TIME = 5;
            var factory = new MqttClientFactory();
            var c = factory.CreateMqttClient();

            c.ConnectedAsync += (e) =>
            {
                ConnectionSuccessful?.Invoke(this, new ConnectionEventArgs("Connection sucessfull"));
                return Task.CompletedTask;
            };

            c.DisconnectedAsync += (e) =>
            {
                Disconnected?.Invoke(this, new ConnectionEventArgs(e.Exception == null ? "" : e.Exception.Message, true));

                // The handler blocks five seconds, then reconnects and resubscribes the recorded
                // topics; any failure, including no recorded list for this client id, raises a
                // second Disconnected event with false.
                Task.Delay(TimeSpan.FromSeconds(RECONNECTING_TIME)).Wait();

                try
                {
                    c.ReconnectAsync().Wait();
                    Subscribe(topicsPerClient[c.Options.ClientId!]);
                }
                catch (Exception ex)
                {
                    Disconnected?.Invoke(this, new ConnectionEventArgs("Reconnecting failed: " + ex.Message, false));
                }
                return Task.CompletedTask;
            };

            // The connection is awaited synchronously before the client is logged and returned.
            MqttClientOptions options = config.GetClientOptions(crypter);
            c.ConnectAsync(options).Wait();

            Logger.Info($"Client connected: {options.ClientId}");
            Logger.Trace(ToLog(options));

            return c;
        }
    }

    private static IEnumerable<string> ToLog(object config)
    {
        // Lists each non-null option property, sorted by name, as an indented "- name=value" line.
        return config.GetPropertyValues().Where(x => x.Value != null).OrderBy(x => x.Key).Select(x => $"   - {x.Key}={x.Value}");
    }

    public override string ToString()
    {
        return $"{nameof(MqttClient)} {config}";
    }
}
