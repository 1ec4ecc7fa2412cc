// Stand-in for NetCoreServer.SslClient and SslContext (NetCoreServer package, not served): the
// TCP client of this stand-in with a TLS handshake (SslStream) once the socket is connected.
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace NetCoreServer
{
    public class SslContext
    {
        public SslContext(SslProtocols protocols, X509Certificate2 certificate)
        {
            Protocols = protocols;
            Certificate = certificate;
        }

        public SslProtocols Protocols { get; }
        public X509Certificate2 Certificate { get; }
    }

    public class SslClient : TcpClient
    {
        public SslClient(SslContext context, string address, int port) : base(address, port)
        {
            Context = context;
        }

        public SslContext Context { get; }

        protected override async Task<Stream> CreateStreamAsync(NetworkStream networkStream)
        {
            var ssl = new SslStream(networkStream, false, ValidateServerCertificate);
            await ssl.AuthenticateAsClientAsync(Address, Context.Certificate.HasPrivateKey ? new X509CertificateCollection { Context.Certificate } : null,
                Context.Protocols, false);
            return ssl;
        }

        /// <summary>
        /// The server is trusted as the platform trusts it, or when its certificate is the context's
        /// certificate or is issued by it (the context certificate then serves as the trust anchor).
        /// </summary>
        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            if (errors == SslPolicyErrors.None)
                return true;
            if (errors != SslPolicyErrors.RemoteCertificateChainErrors || certificate == null)
                return false;
            using var pinned = new X509Chain();
            pinned.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
            pinned.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            pinned.ChainPolicy.CustomTrustStore.Add(Context.Certificate);
            return pinned.Build(new X509Certificate2(certificate));
        }
    }
}
