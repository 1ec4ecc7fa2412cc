/*
 * Tests the NetCoreServer-backed TCP and SSL clients against EchoListener on loopback: each
 * connects, sends a short ASCII message, waits for the echo, and, where recovery is tested,
 * disposes the listener and opens a new one on the same port for the client to reach again. Client
 * events feed SemaphoreSlim counters and a BlockingCollection so the test thread can wait on them,
 * with 60-second limits. FreePort picks the port first and releases it so EchoListener can bind
 * it. The SSL test makes a self-signed certificate: its public part goes to a temp file named in
 * the client configuration, and the key-bearing copy serves the listener.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.Abstractions.TcpClient;
using Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer;
using Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer.Config;
using Xunit;

namespace Net.Tests
{
    public class TcpClientTests
    {
        [Fact]
        public void TcpClientSendsReceivesAndRecoversAfterTheListenerDrops()
        {
            var port = FreePort();
            var factory = TestFactory.Create().UseNetCoreServerTcpClient();
            using var client = factory.ResolveTcpClient(new TcpClientConfiguration { Server = "127.0.0.1", Port = port });
            // A counting semaphore: each Connected event adds one, so the Wait in the second block
            // consumes the signal of the reconnect, not the first connection.
            var connected = new SemaphoreSlim(0);
            var received = new BlockingCollection<string>();
            client.Connected += (s, e) => connected.Release();
            // Decodes only the Size bytes starting at Offset, since the event's buffer can hold
            // more than the received message.
            client.MessageReceived += (s, e) => received.Add(System.Text.Encoding.ASCII.GetString(e.Buffer, (int)e.Offset, (int)e.Size));
            // The second block never calls Connect, so its Connected signal can only come from
            // this automatic recovery.
            client.AutomaticRecoveryEnabled = true;

            // A null certificate makes the listener speak plain TCP.
            using (var listener = new EchoListener(port, null))
            {
                Assert.True(client.Connect());
                Assert.True(connected.Wait(60000));
                // Send returns the number of bytes sent: 4 for "ping".
                Assert.Equal(4, client.Send(System.Text.Encoding.ASCII.GetBytes("ping")));
                Assert.True(received.TryTake(out var echo, 60000));
                Assert.Equal("ping", echo);
            }

            // Binds the port the first listener just released; EchoListener sets ReuseAddress so
            // this bind can succeed at once.
            using (new EchoListener(port, null))
            {
                Assert.True(connected.Wait(60000));
                client.Send(System.Text.Encoding.ASCII.GetBytes("pong"));
                Assert.True(received.TryTake(out var echo, 60000));
                Assert.Equal("pong", echo);
            }
        }

        [Fact]
        public void TcpClientDisposedWhileARetryWaitsMakesNoRetry()
        {
            var port = FreePort();
            var factory = TestFactory.Create().UseNetCoreServerTcpClient();
            // Not in a using block, because the test disposes the client itself at a chosen
            // moment.
            var client = factory.ResolveTcpClient(new TcpClientConfiguration { Server = "127.0.0.1", Port = port });
            var connected = new SemaphoreSlim(0);
            var disconnected = new SemaphoreSlim(0);
            client.Connected += (s, e) => connected.Release();
            client.Disconnected += (s, e) => disconnected.Release();
            client.AutomaticRecoveryEnabled = true;

            using (new EchoListener(port, null))
            {
                Assert.True(client.Connect());
                Assert.True(connected.Wait(60000));
            }
            // Disposing the listener closes the accepted socket, which the client reports as
            // Disconnected.
            Assert.True(disconnected.Wait(60000));
            client.Dispose();

            // The first retry is due 1 s after the drop; it must end quietly, not on the disposed client.
            Thread.Sleep(2500);
            // Wait(0) only checks the count without blocking: a Connected raised after Dispose
            // would have left it at one.
            Assert.False(connected.Wait(0));
        }

        [Fact]
        public void TcpClientConnectWithAnotherEndpointConnectsThere()
        {
            // Port 0 lets the system pick a free port, read back from LocalEndpoint.
            var first = new TcpListener(IPAddress.Loopback, 0);
            var second = new TcpListener(IPAddress.Loopback, 0);
            first.Start();
            second.Start();
            try
            {
                var factory = TestFactory.Create().UseNetCoreServerTcpClient();
                using var client = factory.ResolveTcpClient(new TcpClientConfiguration { Server = "127.0.0.1", Port = ((IPEndPoint)first.LocalEndpoint).Port });
                Assert.True(client.Connect());
                // AcceptTcpClientAsync completing within the limit shows the client reached the
                // first listener; Wait returns false on timeout.
                Assert.True(first.AcceptTcpClientAsync().Wait(60000));

                // The overload taking a server and port is called on a client already connected to
                // the first listener.
                Assert.True(client.Connect("127.0.0.1", ((IPEndPoint)second.LocalEndpoint).Port));
                Assert.True(second.AcceptTcpClientAsync().Wait(10000));
            }
            finally
            {
                // Runs even when an assertion throws, so neither port stays bound.
                first.Stop();
                second.Stop();
            }
        }

        [Fact]
        public void SslClientHandshakesSendsReceivesAndReconnectsAfterTheListenerDrops()
        {
            var port = FreePort();
            using var certificate = CreateServerCertificate();
            var certificateFile = Path.Combine(Path.GetTempPath(), $"ssl-client-test-{port}.cer");
            // Export with Cert writes only the public certificate, without the private key.
            File.WriteAllBytes(certificateFile, certificate.Export(X509ContentType.Cert));
            var factory = TestFactory.Create().UseNetCoreServerTcpClient();
            var config = new SslClientConfiguration { ServerIP = "127.0.0.1", Port = port, CertificateName = certificateFile };
            using var client = factory.Resolve<ISslClient>((typeof(ISslClientConfiguration), (string)null, (object)config));
            var handshaked = new SemaphoreSlim(0);
            var received = new BlockingCollection<string>();
            client.Handshaked += (s, e) => handshaked.Release();
            client.MessageReceived += (s, e) => received.Add(System.Text.Encoding.ASCII.GetString(e.Buffer, (int)e.Offset, (int)e.Size));
            // As the IVRI adapter does: connect again when the channel drops.
            var reconnect = true;
            // Reconnects with TLS 1.2 to the same address each time the client drops, while
            // reconnect is true.
            client.Disconnected += (s, e) => { if (reconnect) client.ConnectAsync(SslProtocols.Tls12, "127.0.0.1", port); };

            using (new EchoListener(port, certificate))
            {
                Assert.True(client.ConnectAsync());
                Assert.True(handshaked.Wait(60000));
                Assert.True(client.SendAsync(System.Text.Encoding.ASCII.GetBytes("ping")));
                Assert.True(received.TryTake(out var echo, 60000));
                Assert.Equal("ping", echo);
            }

            using (new EchoListener(port, certificate))
            {
                // This second handshake can only come from the Disconnected handler above.
                Assert.True(handshaked.Wait(60000));
                Assert.True(client.SendAsync(System.Text.Encoding.ASCII.GetBytes("pong")));
                Assert.True(received.TryTake(out var echo, 60000));
                Assert.Equal("pong", echo);
                // Cleared before the listener and then the client are disposed, so neither of
                // those drops starts a new connect.
                reconnect = false;
            }
        }

        /// <summary>
        /// Binds port 0, reads the port chosen, and stops at once; the port is free again when
        /// returned.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static X509Certificate2 CreateServerCertificate()
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddIpAddress(IPAddress.Loopback);
            names.AddDnsName("localhost");
            request.CertificateExtensions.Add(names.Build());
            // Marks the certificate as a CA, with no path length limit, and the extension as
            // critical.
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            // Valid from a day back to a day ahead, so small clock differences don't make it not
            // yet valid.
            using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
            // Round-trips through PFX with no password so the returned certificate carries its own
            // private key after created is disposed.
            return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
        }

        /// <summary>
        /// Echoes every read back to the one client it accepts (over TLS when given a certificate);
        /// disposing drops the client and stops listening.
        /// </summary>
        private sealed class EchoListener : IDisposable
        {
            private readonly TcpListener listener;
            private readonly CancellationTokenSource stop = new CancellationTokenSource();
            /// <summary>
            /// Set by the background task once a client arrives; stays null if none ever connects.
            /// </summary>
            private System.Net.Sockets.TcpClient accepted;

            public EchoListener(int port, X509Certificate2 certificate)
            {
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener.Start();
                // Accepts one client only; the task is not awaited and ends when the stream closes
                // or Dispose cancels it.
                _ = Task.Run(async () =>
                {
                    try
                    {
                        accepted = await listener.AcceptTcpClientAsync(stop.Token);
                        Stream stream = accepted.GetStream();
                        if (certificate != null)
                        {
                            var ssl = new SslStream(stream);
                            await ssl.AuthenticateAsServerAsync(certificate);
                            stream = ssl;
                        }
                        var buffer = new byte[1024];
                        int read;
                        // Ends when ReadAsync returns 0, that is when the client closes;
                        // exceptions are swallowed only once stop has been cancelled.
                        while ((read = await stream.ReadAsync(buffer, stop.Token)) > 0)
                            await stream.WriteAsync(buffer.AsMemory(0, read), stop.Token);
                    }
                    catch (Exception) when (stop.IsCancellationRequested)
                    {
                    }
                });
            }

            public void Dispose()
            {
                // Cancels first, so the exceptions that closing the socket and listener raise in
                // the task fall into the filtered catch.
                stop.Cancel();
                accepted?.Close();
                listener.Stop();
            }
        }
    }
}
