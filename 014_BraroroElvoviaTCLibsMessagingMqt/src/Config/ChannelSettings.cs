/*
 * Plain settings for the network connection: server, port, buffer size, socket flags and optional
 * TLS.
 */
namespace Braroro.Elvovia.TC.Libs.Messaging.Mqtt.Config;

public class ChannelSettings
{
    public string? Server { get; set; }

    public int? Port { get; set; }

    public int BufferSize { get; set; }

    public bool? DualMode { get; set; }

    public bool NoDelay { get; set; }

    public TlsSettings? Tls { get; set; }
}
