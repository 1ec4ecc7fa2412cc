/*
 * Holds TLS settings for the broker connection; ServerName defaults to this machine's host name,
 * read when an instance is created.
 */
using System.Net;
using System.Security.Authentication;

namespace Braroro.Elvovia.TC.Libs.Messaging.RabbitMq.Config
{
    public class SslConfig
    {
        public bool Enabled { get; set; }
        public string CertPath { get; set; }
        public string CertPassphrase { get; set; }
        public string ServerName { get; set; } = Dns.GetHostName();
        public SslProtocols Version { get; set; }
    }
}
