/*
 * Turns an IMqttConfiguration into MQTTnet client options. It builds TCP channel options and adds
 * TLS settings and certificates when configured, copies matching channel values onto them by
 * reflection, and sets the remote endpoint. It then fills in the client id, keep-alive, protocol
 * version and credentials, with the crypter decrypting the stored passwords.
 */
using MQTTnet;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.Messaging.Mqtt.Config;

public static class MqttConfigurationExtensions
{
    public static MqttClientOptions GetClientOptions(this IMqttConfiguration source, ICrypter crypter)
    {
        var channelOptions = new MqttClientTcpOptions();

        if (source.Channel?.Tls != null)
        {
            channelOptions.TlsOptions = new MqttClientTlsOptions()
            {
                UseTls = source.Channel.Tls.UseTls,
            };

            if (source.Channel.Tls.UseTls)
            {
                if (!source.Channel.Tls.ValidateCertificates)
                {
                    channelOptions.TlsOptions.CertificateValidationHandler = (validationCallbackContext) => true;
                    channelOptions.TlsOptions.IgnoreCertificateChainErrors = true;
                    channelOptions.TlsOptions.IgnoreCertificateRevocationErrors = true;
                    channelOptions.TlsOptions.AllowUntrustedCertificates = true;
                }
                var certificates = new List<X509Certificate>();
                if (!string.IsNullOrWhiteSpace(source.Channel.Tls.ClientCertificatePfx))
                {
                    // Loads the client certificate from the PFX path using the decrypted password,
                    // with the key marked exportable.
                    var clientCert = new X509Certificate2(
                        source.Channel.Tls.ClientCertificatePfx,
                        crypter.Decrypt(source.Channel.Tls.ClientCertificatePsw),
                        X509KeyStorageFlags.Exportable);
                    certificates.Add(clientCert);
                }
                if (!string.IsNullOrWhiteSpace(source.Channel.Tls.ServerCertificateCrt))
                {
                    certificates.Add(X509Certificate.CreateFromCertFile(source.Channel.Tls.ServerCertificateCrt));
                }
                // The provider is set only when at least one certificate was loaded.
                if (certificates.Any())
                {
                    channelOptions.TlsOptions.ClientCertificatesProvider = new DefaultMqttCertificatesProvider(certificates);
                }
            }
        }

        // Each non-null channel value whose key matches a MqttClientTcpOptions property name is
        // written there, and unmatched keys are skipped. This runs after the TLS block, so a
        // matching value replaces what was set above.
        source.Channel
            ?.GetPropertyValues()
            .Where(x => x.Value != null)
            .ToList()
            .ForEach(x => typeof(MqttClientTcpOptions).GetProperty(x.Key)?.SetValue(channelOptions, x.Value));

        if (source.Channel?.Server != null)
            channelOptions.RemoteEndpoint = new DnsEndPoint(source.Channel.Server, source.Channel.Port ?? (channelOptions.TlsOptions?.UseTls == true ? 8883 : 1883));

        var options = new MqttClientOptions()
        {
            ClientId = (source.ClientId ?? Process.GetCurrentProcess().ProcessName) + "-" + Guid.NewGuid().ToString(),
            ChannelOptions = channelOptions
        };

        if (source.KeepAliveSeconds.HasValue)
        {
            // A seconds-only TimeSpan, so 30 gives a 30-second keep-alive.
            options.KeepAlivePeriod = new TimeSpan(0, 0, 0, source.KeepAliveSeconds.Value);
        }

        if (source.ProtocolVersion != MqttProtocolVersion.Unknown)
            options.ProtocolVersion = (MQTTnet.Formatter.MqttProtocolVersion)source.ProtocolVersion;

        // A blank or missing username leaves credentials unset and the password undecrypted.
        if (string.IsNullOrWhiteSpace(source.Credentials?.Username))
            return options;

        options.Credentials = new MqttClientCredentials(
            source.Credentials.Username,
            Encoding.ASCII.GetBytes(crypter.Decrypt(source.Credentials.Password)));

        return options;
    }
}
