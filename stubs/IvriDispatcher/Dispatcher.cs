// Stand-in for the IVRI dispatcher (another system, not here): answers the REST authorisation with
// a token and its TLS listener, then on that listener answers the protocol version byte and records
// the framed datagrams it gets (frame AA BB, big-endian length, type byte, data).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace IvriDispatcher
{
    public sealed class Dispatcher : IDisposable
    {
        public const byte ProtocolVersion = 0x01;

        private readonly HttpListener rest = new HttpListener();
        private readonly TcpListener[] listeners;
        private readonly X509Certificate2 certificate;
        private readonly TextWriter record;
        private readonly CancellationTokenSource stop = new CancellationTokenSource();
        private int connections;

        public record Authorization(string XAuthorization, string Body);

        public record Datagram(int Connection, byte Type, byte[] Data);

        /// <summary>
        /// REST on http://127.0.0.1:restPort/, TLS on the loopback addresses at tlsPort (0 for any
        /// free port); the listener's certificate is written to certificateFile for the adapter to
        /// trust; each event is written as a line to record.
        /// </summary>
        public Dispatcher(int restPort, int tlsPort, string certificateFile, TextWriter record)
        {
            this.record = TextWriter.Synchronized(record);
            certificate = CreateCertificate();
            CertificateFile = certificateFile;
            File.WriteAllBytes(certificateFile, certificate.Export(X509ContentType.Cert));

            var v4 = new TcpListener(IPAddress.Loopback, tlsPort);
            v4.Start();
            TlsPort = ((IPEndPoint)v4.LocalEndpoint).Port;
            var v6 = new TcpListener(IPAddress.IPv6Loopback, TlsPort);
            try { v6.Start(); } catch (SocketException) { v6 = null; }
            listeners = v6 == null ? new[] { v4 } : new[] { v4, v6 };
            foreach (var listener in listeners)
                Task.Run(() => Accept(listener));

            BaseAddress = $"http://127.0.0.1:{restPort}/";
            rest.Prefixes.Add(BaseAddress);
            rest.Start();
            Task.Run(Serve);
        }

        /// <summary>The token the authorisation answers with; empty makes the adapter retry.</summary>
        public string Token { get; set; } = "ivri-token";

        public string BaseAddress { get; }

        public int TlsPort { get; }

        public string CertificateFile { get; }

        public BlockingCollection<Authorization> Authorizations { get; } = new BlockingCollection<Authorization>();

        /// <summary>Each TLS connection's number once it has sent its version byte.</summary>
        public BlockingCollection<int> Versions { get; } = new BlockingCollection<int>();

        public BlockingCollection<Datagram> Datagrams { get; } = new BlockingCollection<Datagram>();

        private async Task Serve()
        {
            while (rest.IsListening)
            {
                HttpListenerContext context;
                try { context = await rest.GetContextAsync(); } catch { return; }
                var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                var authorization = new Authorization(context.Request.Headers["X-Authorization"], body);
                Write($"authorisation {context.Request.HttpMethod} X-Authorization={authorization.XAuthorization} {body}");
                Authorizations.Add(authorization);
                var answer = Encoding.UTF8.GetBytes(
                    $"{{\"token\":\"{Token}\",\"details\":{{\"listener\":{{\"host\":\"127.0.0.1\",\"port\":{TlsPort}}}}}}}");
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(answer);
                context.Response.Close();
            }
        }

        private async Task Accept(TcpListener listener)
        {
            while (!stop.IsCancellationRequested)
            {
                System.Net.Sockets.TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(stop.Token); } catch { return; }
                _ = Task.Run(() => Receive(client, Interlocked.Increment(ref connections)));
            }
        }

        private async Task Receive(System.Net.Sockets.TcpClient client, int connection)
        {
            using (client)
            {
                try
                {
                    using var ssl = new SslStream(client.GetStream());
                    await ssl.AuthenticateAsServerAsync(certificate);
                    var version = await Read(ssl, 1);
                    Write($"connection {connection}: version {version[0]:X2}");
                    await ssl.WriteAsync(new[] { ProtocolVersion }, stop.Token);
                    Versions.Add(connection);
                    while (true)
                    {
                        var head = await Read(ssl, 4);
                        if (head[0] != 0xAA || head[1] != 0xBB)
                            throw new InvalidDataException("frame prefix " + BitConverter.ToString(head, 0, 2));
                        var data = await Read(ssl, head[2] << 8 | head[3]);
                        Write($"connection {connection}: datagram type {data[0]}: {BitConverter.ToString(data, 1)}");
                        Datagrams.Add(new Datagram(connection, data[0], data[1..]));
                    }
                }
                catch (Exception e) when (!stop.IsCancellationRequested)
                {
                    Write($"connection {connection}: closed ({e.Message})");
                }
                catch (Exception)
                {
                }
            }
        }

        private async Task<byte[]> Read(Stream stream, int count)
        {
            var buffer = new byte[count];
            await stream.ReadExactlyAsync(buffer, stop.Token);
            return buffer;
        }

        private void Write(string line) => record.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {line}");

        private static X509Certificate2 CreateCertificate()
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddIpAddress(IPAddress.Loopback);
            names.AddIpAddress(IPAddress.IPv6Loopback);
            names.AddDnsName("localhost");
            request.CertificateExtensions.Add(names.Build());
            using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
        }

        public void Dispose()
        {
            stop.Cancel();
            foreach (var listener in listeners)
                listener.Stop();
            rest.Close();
        }
    }
}
