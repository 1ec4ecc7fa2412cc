/*
 * An end-to-end test starts the exporter's Main in the test process, with the SQL Server link
 * replaced by OmniaRowsLink. It feeds three packets through a Peer connection and reads the result
 * from a local RabbitMQ queue. Main is stopped by sending SIGTERM to the test's own process
 * through libc kill. The test then checks that the monitor port no longer accepts connections. A
 * theory calls SignalGroupFeedbackMsg.IsPayloadValid directly, and WaitFor returns false after 60
 * seconds instead of throwing, so callers wrap it in Assert.True.
 */
using System;
using System.Buffers.Binary;
using System.Diagnostics;
using System.Globalization;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ServiceProgram = Braroro.Elvovia.Libs.MicroserviceBase.ServiceProgram;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.MicroserviceChassis;
using Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter;
using OmniaPeer;
using RabbitMQ.Client;
using Xunit;

namespace SignalFeedbackExporter.Tests
{
    public class SignalFeedbackExporterTests
    {
        private const string Queue = "signal-feedback-exporter-tests";

        [DllImport("libc", SetLastError = true)]
        private static extern int kill(int pid, int sig);

        private static bool WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(60))
                {
                    return false;
                }

                Thread.Sleep(50);
            }

            return true;
        }

        /// <summary>A feedback packet of 13 December 10:30:00 this year: header, controller id, count, colours.</summary>
        private static byte[] Packet(byte type, int controllerId, params byte[] colors)
        {
            // The packet is 24 header bytes plus one byte per colour, so the three-colour packets
            // below are 27 bytes long.
            var packet = new byte[24 + colors.Length];
            packet[0] = type;
            // The time fields start at offset 12, and the year is written as its last two digits.
            new byte[] { (byte)(DateTime.Now.Year % 100), 12, 13, 10, 30, 0 }.CopyTo(packet, 12);
            // The controller id is a little-endian 32-bit integer in bytes 18 to 21.
            BinaryPrimitives.WriteInt32LittleEndian(packet.AsSpan(18), controllerId);
            packet[22] = (byte)colors.Length;
            packet[23] = 1;
            colors.CopyTo(packet, 24);
            return packet;
        }

        // Needs rabbitmq-server on localhost; the OMNIA peer stand-in runs in the test.
        [Fact]
        public async Task FeedbackFromOmnia_IsExportedAsJson_AndMalformedPacketsAreDropped()
        {
            using var rabbit = new ConnectionFactory { HostName = "localhost" }.CreateConnection();
            using var channel = rabbit.CreateModel();
            // The queue is non-durable, non-exclusive and not auto-deleted. The purge clears
            // leftover messages so they can't satisfy the first BasicGet.
            channel.QueueDeclare(Queue, false, false, false, null);
            channel.QueuePurge(Queue);

            using var peer = new Peer("OMNIA", "processi.ini", "omniapeer.log");
            peer.Start();

            // The program's start, as 009 runs it, with the Omnia provider's rows answered by the link.
            var main = Task.Run(() => ServiceProgram.Main(new DependencyFactory(), d => d.UseMicroserviceDefaults(), d => d.RegisterType<ISqlServerLink, OmniaRowsLink>()));
            try
            {
                // The wait also ends if Main has finished, and the next assert then fails with
                // Main's exception.
                Assert.True(WaitFor(() => peer.IsConnected("SignalFeedbackExporter") || main.IsCompleted));
                Assert.False(main.IsCompleted, main.Exception?.ToString());

                // Type 3 is invalid, because the theory below accepts only type 2, so this packet
                // must be dropped.
                Assert.True(peer.Deliver("SignalFeedbackExporter", Packet(3, 513, 1, 2, 3)));
                // This packet is valid except that it is cut to 20 bytes, shorter than the 24-byte
                // header.
                Assert.True(peer.Deliver("SignalFeedbackExporter", Packet(2, 513, 1, 2, 3).AsSpan(0, 20).ToArray()));
                // Colours are read by position: group 1 takes the first (1, RED) and group 3 the
                // third (3, YELLOW), since OmniaRowsLink lists only those two ProgressIds.
                Assert.True(peer.Deliver("SignalFeedbackExporter", Packet(2, 513, 1, 2, 3)));

                BasicGetResult got = null;
                // The lambda assigns got, so the message taken by the successful poll,
                // acknowledged at once, stays available.
                Assert.True(WaitFor(() => (got = channel.BasicGet(Queue, true)) != null));
                // The packet time is local, so the expected JSON time is that moment converted to
                // UTC.
                var timestamp = new DateTime(DateTime.Now.Year, 12, 13, 10, 30, 0).ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
                Assert.Equal(
                    "{\"GUID\":\"C-513\",\"timestamp\":\"" + timestamp + "\",\"signals\":[{\"progressID\":1,\"color\":\"RED\"},{\"progressID\":3,\"color\":\"YELLOW\"}]}",
                    Encoding.UTF8.GetString(got.Body.ToArray()));

                // Half a second gives any message from the dropped packets time to arrive; none
                // must.
                Thread.Sleep(500);
                Assert.Null(channel.BasicGet(Queue, true));
            }
            finally
            {
                // SIGTERM is sent only while Main still runs, and kill returns 0 when the signal
                // was delivered.
                if (!main.IsCompleted)
                {
                    Assert.Equal(0, kill(Environment.ProcessId, 15));
                }

                await main.WaitAsync(TimeSpan.FromSeconds(60));
            }

            // The stop closed the IPC: its monitor (one port above 27100) no longer listens.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", 27101));
        }

        /// <summary>
        /// Each failing row changes one field of the valid first row: month 13, day 30 of month 2,
        /// or hour 24.
        /// </summary>
        [Theory]
        [InlineData(2, 24, 12, 13, 23, true)]
        [InlineData(2, 24, 13, 13, 23, false)]
        [InlineData(2, 24, 2, 30, 23, false)]
        [InlineData(2, 24, 12, 13, 24, false)]
        public void PacketIsValidOnlyWithTypeTwoAFullHeaderAndARealTime(byte type, int length, byte month, byte day, byte hour, bool valid)
        {
            var packet = new byte[24];
            packet[0] = type;
            packet[13] = month;
            packet[14] = day;
            packet[15] = hour;

            Assert.Equal(valid, SignalGroupFeedbackMsg.IsPayloadValid(packet.AsSpan(0, length).ToArray()));
        }
    }
}
