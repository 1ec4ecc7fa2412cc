// Stand-in for the legacy OMNIA system: a TCP peer on the OMNIA IPC that speaks the mail
// protocol of 065 (Braroro.Elvovia.TC.Libs.OmniaTcp), delivers packets and records what it is sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace OmniaPeer
{
    /// <summary>
    /// Listens on its own address and port from section PROCESSI of processi.ini. 065 has the higher
    /// address:port connect to the lower one, binding a source port from its own port + 1..19, so a
    /// process that connects is known by that range. Frames are read as 065's Connection.SplitMsg
    /// reads them: a two-byte length (second byte below 32) for the ROUTER mailbox, else a one-byte
    /// length and a 12-byte mailbox name.
    /// </summary>
    public class Peer : IDisposable
    {
        private readonly Dictionary<string, IPEndPoint> processes = new Dictionary<string, IPEndPoint>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Socket> links = new Dictionary<string, Socket>(StringComparer.OrdinalIgnoreCase);
        private readonly TcpListener listener;
        private readonly string recordFile;

        public Peer(string name, string processiIni, string recordFile)
        {
            string section = null;
            foreach (var line in File.ReadAllLines(processiIni).Select(l => l.Trim()))
            {
                int pos = line.IndexOf('=');
                if (line.StartsWith("["))
                {
                    section = line.Trim('[', ']');
                }
                else if (pos > 0 && string.Equals(section, "PROCESSI", StringComparison.OrdinalIgnoreCase))
                {
                    var value = line.Substring(pos + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    var address = Dns.GetHostAddresses(value[0]).First(a => a.AddressFamily == AddressFamily.InterNetwork);
                    this.processes[line.Substring(0, pos)] = new IPEndPoint(address, value.Length > 1 ? int.Parse(value[1]) : 0);
                }
            }

            this.listener = new TcpListener(this.processes[name]);
            this.processes.Remove(name);
            this.recordFile = recordFile;
        }

        /// <summary>Payloads received, with the process and mailbox they came for.</summary>
        public List<(string Process, string Mailbox, byte[] Payload)> Received { get; } = new List<(string, string, byte[])>();

        public void Start()
        {
            this.listener.Start();
            new Thread(this.Accept) { IsBackground = true }.Start();
        }

        public bool IsConnected(string process)
        {
            lock (this.links)
            {
                return this.links.ContainsKey(process);
            }
        }

        /// <summary>Sends the payload to the ROUTER mailbox of a connected process.</summary>
        public bool Deliver(string process, byte[] payload)
        {
            Socket socket;
            lock (this.links)
            {
                this.links.TryGetValue(process, out socket);
            }

            if (socket == null)
            {
                return false;
            }

            var frame = new byte[payload.Length + 2];
            frame[0] = (byte)frame.Length;
            frame[1] = (byte)(frame.Length >> 8);
            payload.CopyTo(frame, 2);
            socket.Send(frame);
            return true;
        }

        private void Accept()
        {
            while (true)
            {
                Socket socket;
                try
                {
                    socket = this.listener.AcceptSocket();
                }
                catch (SocketException)
                {
                    return;
                }

                var remote = (IPEndPoint)socket.RemoteEndPoint;
                string name = this.processes.FirstOrDefault(p => p.Value.Address.Equals(remote.Address) && p.Value.Port <= remote.Port && remote.Port < p.Value.Port + 20).Key;
                if (name == null)
                {
                    Console.WriteLine($"refused unknown process at {remote}");
                    socket.Close();
                    continue;
                }

                lock (this.links)
                {
                    this.links[name] = socket;
                }

                Console.WriteLine($"{name} connected from {remote}");
                new Thread(() => this.Read(name, socket)) { IsBackground = true }.Start();
            }
        }

        private void Read(string name, Socket socket)
        {
            try
            {
                using var stream = new NetworkStream(socket, true);
                var head = new byte[2];
                while (true)
                {
                    stream.ReadExactly(head, 0, 2);
                    bool router = head[1] < 32;
                    var frame = new byte[router ? head[0] + head[1] * 256 : head[0]];
                    head.CopyTo(frame, 0);
                    stream.ReadExactly(frame, 2, frame.Length - 2);

                    string mailbox = router ? "ROUTER" : Encoding.ASCII.GetString(frame, 1, 12).Split('\0')[0];
                    var payload = frame.Skip(router ? 2 : 13).ToArray();
                    // An empty frame is the keepalive 065 sends on an idle link.
                    if (payload.Length > 0)
                    {
                        this.Record(name, mailbox, payload);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is ArgumentException)
            {
            }

            lock (this.links)
            {
                if (this.links.TryGetValue(name, out var current) && current == socket)
                {
                    this.links.Remove(name);
                }
            }

            Console.WriteLine($"{name} disconnected");
        }

        private void Record(string name, string mailbox, byte[] payload)
        {
            string line = $"{DateTime.Now:O} {name} {mailbox} {Convert.ToHexString(payload)}";
            lock (this.Received)
            {
                this.Received.Add((name, mailbox, payload));
                File.AppendAllText(this.recordFile, line + Environment.NewLine);
            }

            Console.WriteLine(line);
        }

        public void Dispose()
        {
            this.listener.Stop();
            lock (this.links)
            {
                foreach (var socket in this.links.Values)
                {
                    socket.Close();
                }
            }
        }
    }
}
