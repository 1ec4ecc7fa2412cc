/*
 * Tests the OmniaTcp IPC library. LinkFixture starts an OmniaPeer Peer, runs Init_SPX for process
 * OmniaTcpTest and waits until the peer reports that process connected; the tests in OmniaTcpTests
 * share that link. Sends are checked by polling the peer's Received records, and packets the peer
 * delivers are read by polling ReceiveData, both through WaitFor. The remaining classes check a
 * TCP_Mail buffer round trip, reloading of an ipc ini file after Init_SPX, that Dispose closes the
 * listener on port 17411, the result of Init_SPX when no mailbox can be opened, and processi.ini
 * lookups.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Braroro.Italia.TC.Libs.OmniaTcp;
using OmniaPeer;
using Xunit;

namespace OmniaTcp.Tests
{
    /// <summary>
    /// The OMNIA peer stand-in and an IIPC for process OmniaTcpTest, linked as processi.ini here says.
    /// </summary>
    public sealed class LinkFixture : IDisposable
    {
        /// <summary>
        /// The peer is started before Init_SPX so there is something for the link to reach; 0 is
        /// the expected success result.
        /// </summary>
        public LinkFixture()
        {
            this.Peer.Start();
            Assert.Equal(0, this.Ipc.Init_SPX("OmniaTcpTest"));
            Assert.True(OmniaTcpTests.WaitFor(() => this.Peer.IsConnected("OmniaTcpTest")));
        }

        public Peer Peer { get; } = new Peer("OMNIA", "processi.ini", "omniapeer.log");

        public IIPC Ipc { get; } = new IPC();

        /// <summary>
        /// Closes the IPC side before disposing the peer.
        /// </summary>
        public void Dispose()
        {
            this.Ipc.Close_SPX();
            this.Peer.Dispose();
        }
    }

    /// <summary>
    /// One LinkFixture serves every test in this class, so the peer's Received records build up
    /// across tests; PeerGot matches on process, mailbox and payload.
    /// </summary>
    public class OmniaTcpTests : IClassFixture<LinkFixture>
    {
        private readonly LinkFixture link;

        public OmniaTcpTests(LinkFixture link)
        {
            this.link = link;
        }

        /// <summary>
        /// Polls every 50 ms; the condition is tested before the time, so one already true returns
        /// at once, and false comes back only after 60 seconds.
        /// </summary>
        internal static bool WaitFor(Func<bool> condition)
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

        private bool PeerGot(string mailbox, byte[] payload)
        {
            // Locks the Received collection while Any enumerates it.
            lock (this.link.Peer.Received)
            {
                return this.link.Peer.Received.Any(r => r.Process == "OmniaTcpTest" && r.Mailbox == mailbox && r.Payload.SequenceEqual(payload));
            }
        }

        [Fact]
        public void SendDataReachesThePeer()
        {
            var msg = new byte[] { 1, 2, 3, 200 };

            Assert.Equal(0, this.link.Ipc.SendData(msg, msg.Length, "OMNIA"));

            // With no mailbox passed, the peer records the packet under "ROUTER".
            Assert.True(WaitFor(() => this.PeerGot("ROUTER", msg)));
        }

        [Fact]
        public void PacketDeliveredByThePeerIsReceived()
        {
            var msg = new byte[] { 9, 8, 7, 0, 6 };
            byte[] received = null;

            Assert.True(this.link.Peer.Deliver("OmniaTcpTest", msg));

            // ReceiveData returning more than 0 marks a packet read into received.
            Assert.True(WaitFor(() => this.link.Ipc.ReceiveData(out received, "anysender") > 0));
            Assert.Equal(msg, received);
        }

        [Fact]
        public void PacketLongerThanTheBufferIsDroppedWholeAndTheNextIsReceived()
        {
            // 3000 bytes framed, over the 2048-byte buffer; its tail holds what reads as a frame.
            var tooLong = new byte[2998];
            // Offset 2047 of the payload is 2049 of the 3000 framed bytes (2998 plus 2), the first
            // byte past a 2048-byte read.
            new byte[] { 5, 0, 7, 7, 7 }.CopyTo(tooLong, 2047);
            var msg = new byte[] { 1, 2, 3 };
            byte[] received = null;

            Assert.True(this.link.Peer.Deliver("OmniaTcpTest", tooLong));
            Assert.True(this.link.Peer.Deliver("OmniaTcpTest", msg));

            Assert.True(WaitFor(() => this.link.Ipc.ReceiveData(out received, "anysender") > 0));
            // Getting msg here shows that neither the long packet nor its tail was read as a
            // frame.
            Assert.Equal(msg, received);
        }

        [Fact]
        public void MailboxNameIsFramedBehindAOneByteLength()
        {
            var msg = new byte[] { 5, 6 };

            Assert.Equal(0, this.link.Ipc.SendData(msg, msg.Length, "OMNIA", "CMD"));

            Assert.True(WaitFor(() => this.PeerGot("CMD", msg)));
        }
    }

    public class TcpMailTests
    {
        [Fact]
        public void BufferWithoutMailboxNameIsReadBack()
        {
            var mail = new TCP_Mail { Msg = new byte[] { 1, 2, 3, 4, 5 } };
            mail.FillBuffer();

            // Builds a second mail from the first's buffer alone, so FillData must read everything
            // back from it.
            var read = new TCP_Mail { Buffer = mail.Buffer };
            read.FillData();

            // The unnamed mailbox reads back as 12 zero bytes.
            Assert.Equal(new byte[12], read.Mail);
            Assert.Equal(mail.Msg, read.Msg);
        }
    }

    public class IpcLifetimeTests
    {
        private static string WriteIni(string process, string text)
        {
            // An ini file named ipc plus the process name, next to the entry assembly, for
            // Init_SPX of that process.
            string file = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "ipc" + process + ".ini");
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void PeerAddedToTheIniAfterInitIsLoaded()
        {
            string file = WriteIni("OmniaTcpReload", "");
            var ipc = new IPC();
            Assert.Equal(0, ipc.Init_SPX("OmniaTcpReload"));

            // Appended after Init_SPX; the WaitFor below passes only once the connections list
            // picks up the new alias.
            File.AppendAllText(file, "TCP ReloadPeer\n");

            Assert.True(OmniaTcpTests.WaitFor(() => ipc.Connections.ToArray().Any(c => c.Alias == "ReloadPeer")));
            ipc.Close_SPX();
        }

        [Fact]
        public void DisposeWithoutCloseStopsTheMonitor()
        {
            WriteIni("OmniaTcpDispose", "");
            var ipc = new IPC();
            Assert.Equal(0, ipc.Init_SPX("OmniaTcpDispose"));
            // The listener on port 17411 is up once Init_SPX has run.
            Assert.True(OmniaTcpTests.WaitFor(() => MonitorListens(17411)));

            ipc.Dispose();

            // Checked with no wait, so Dispose must already have closed the listener when it
            // returns.
            Assert.False(MonitorListens(17411));
        }

        private static bool MonitorListens(int port)
        {
            using var client = new TcpClient();
            try
            {
                client.Connect("127.0.0.1", port);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void PeerMailboxThatCannotBeOpenedFailsInit()
        {
            WriteIni("OmniaTcpMailbox", "TCP ReloadPeer\n");
            var ipc = new IPC();
            // 2 + 298 = 300 mailboxes are opened before Init_SPX, so opening ReloadPeer's mailbox
            // fails and Init_SPX returns 1007.
            ipc.MailBox.GetMailBox("ROUTER");
            ipc.MailBox.GetMailBox("TCP");
            for (int i = 0; i < 298; i++)
            {
                ipc.MailBox.GetMailBox("FULL" + i);
            }

            Assert.Equal(1007, ipc.Init_SPX("OmniaTcpMailbox"));
            ipc.Close_SPX();
        }
    }

    public class ProcessiIniTests
    {
        [Fact]
        public void GetAddressReadsProcessiWhateverTheKeyCase()
        {
            IIPC ipc = new IPC();

            // A lowercase key still finds the entry in processi.ini.
            ipc.GetAddress("omnia", out var addr, out var port);
            Assert.Equal(("127.0.0.1", 17000), (addr, port));

            // A missing processi.ini gives the empty default, as the Windows profile API does.
            ipc.GetAddress("OMNIA", out addr, out port, "nowhere");
            Assert.Equal(("", 0), (addr, port));
        }
    }
}
