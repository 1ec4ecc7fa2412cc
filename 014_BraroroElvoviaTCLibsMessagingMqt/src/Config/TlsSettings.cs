/*
 * Holds the TLS options read by the MQTT client options builder.
 */
namespace Braroro.Elvovia.TC.Libs.Messaging.Mqtt.Config;

public class TlsSettings
{
    public bool UseTls { get; set; }

    /// <summary>
    /// Defaults to true, so certificate validation stays on unless it is turned off.
    /// </summary>
    public bool ValidateCertificates { get; set; } = true;

    public string? ClientCertificatePfx { get; set; }

    public string? ClientCertificatePsw { get; set; }

    public string? ServerCertificateCrt { get; set; }
}
