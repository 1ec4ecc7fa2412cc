/*
 * Binds the "MqttClient" configuration section to MQTT client settings and rewrites topic names
 * through a replacement table.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.Messaging.Mqtt.Config;

[ConfigSection("MqttClient")]
public class MqttConfiguration : IMqttConfiguration
{
    public string? ClientId { get; set; }

    public ChannelSettings? Channel { get; set; }

    public CredentialsSettings? Credentials { get; set; }

    public Dictionary<string, string>? TopicReplacements { get; set; }

    public int? KeepAliveSeconds { get; set; }

    public MqttProtocolVersion ProtocolVersion { get; set; } = MqttProtocolVersion.Unknown;

    public string FormatTopicName(string value)
    {
        // With no table, names pass through unchanged; each pair replaces every occurrence of its
        // key in turn, so a later pair also sees text produced by earlier ones.
        if (TopicReplacements != null)
        {
            foreach (var keyValue in TopicReplacements)
            {
                value = value.Replace(keyValue.Key, keyValue.Value);
            }
        }
        return value;
    }

    public override string ToString()
    {
        // Yields "server:port", leaving a part empty when its value is missing.
        return $"{Channel?.Server}:{Channel?.Port}";
    }
}
