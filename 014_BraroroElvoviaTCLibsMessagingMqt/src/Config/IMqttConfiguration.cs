/*
 * MQTT client settings as the client reads them, with a settable protocol version and a hook that
 * rewrites topic names.
 */
namespace Braroro.Elvovia.TC.Libs.Messaging.Mqtt.Config;

public interface IMqttConfiguration
{
    string? ClientId { get; }

    ChannelSettings? Channel { get; }

    CredentialsSettings? Credentials { get; }

    int? KeepAliveSeconds { get; }

    MqttProtocolVersion ProtocolVersion { get; set; }

    string FormatTopicName(string value);
}
