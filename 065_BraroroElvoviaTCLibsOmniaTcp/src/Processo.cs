/*
 * Builds the description of one peer process from its configuration entry. The first constructor
 * turns the protocol and a list of keyword arguments into hierarchy, framing, timeout and
 * keep-alive settings, while the second sets only a name and protocol. Network identity arrives
 * later through SetNetworkInfo, which raises the Changed flag when the workstation or port
 * differs, and IsChanged compares the settings of two instances. Changed is never cleared here, so
 * resetting it is left to whoever holds the instance.
 */
using System.Net;
using System.Text;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Config;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Sockets;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    public class Processo
    {
        private const string Unknown = "UNKNOWN";

        public Processo(ConnectionConfig config)
        {
            // -1 marks the timeout as not yet given, so the checks after the loop can tell an
            // explicit timeout from a missing one.
            Timeout = -1;
            Name = config.Name;
            Protocol = config.Protocol.ToProtocol();
            // UDP starts as Free and every other protocol as Unknown; a hierarchy keyword in the
            // arguments overrides this, and if several appear the last one wins.
            Hierarchy = config.Protocol == ProtocolConfig.UDP ? ConnectionHierarchy.Free : ConnectionHierarchy.Unknown;
            // Peer port checking is switched off only for TCP5T.
            CheckPortaPeer = config.Protocol != ProtocolConfig.TCP5T;
            foreach (var argumento in config.Arguments)
            {
                if (argumento == "free")
                {
                    Hierarchy = ConnectionHierarchy.Free;
                }

                if (argumento == "client")
                {
                    Hierarchy = ConnectionHierarchy.Client;
                }

                if (argumento == "server")
                {
                    Hierarchy = ConnectionHierarchy.Server;
                }

                if (argumento == "temp")
                {
                    Hierarchy = ConnectionHierarchy.Temp;
                }

                if (argumento == "naked")
                {
                    Naked = true;
                }

                if (argumento == "text")
                {
                    Text = true;
                }

                // Matched anywhere in the argument and parsed after the first '=', so "timeout=30"
                // gives 30; a non-numeric value makes int.Parse throw and the constructor fails.
                if (argumento.Contains("timeout="))
                {
                    var strParams = argumento.Split('=');
                    if (strParams.Length > 1)
                    {
                        Timeout = int.Parse(strParams[1]);
                    }
                }

                // Without an '=' the keep-alive stays at its initial 300.
                if (argumento.Contains("keepalive"))
                {
                    var strParams = argumento.Split('=');
                    if (strParams.Length > 1)
                    {
                        Alive = int.Parse(strParams[1]);
                    }
                }

                // A bare "stx" means 2 and "stx=N" means N; without either form Stx stays -1.
                if (argumento.StartsWith("stx"))
                {
                    var strParams = argumento.Split('=');
                    Stx = strParams.Length > 1 ? int.Parse(strParams[1]) : 2;
                }

                // Same rule as stx, with 3 as the value for a bare "etx".
                if (argumento.StartsWith("etx"))
                {
                    var strParams = argumento.Split('=');
                    Etx = strParams.Length > 1 ? int.Parse(strParams[1]) : 3;
                }
            }

            // Naked links carry no keep-alive: the keep-alive value becomes the timeout unless one
            // was given, then Alive is zeroed. With only "naked", Alive 300 turns into Timeout 300
            // and Alive 0; with "naked" and "timeout=10", Timeout stays 10.
            if (Naked && Alive != 0)
            {
                if (Timeout == -1)
                {
                    Timeout = Alive;
                }

                Alive = 0;
                // Returning here skips the fallback below, which is not needed because Timeout was
                // just given the non-zero Alive if it was unset.
                return;
            }

            // A link that is not naked, or has keep-alive 0, falls back to a timeout of 0 when
            // none was given.
            if (Timeout == -1)
            {
                Timeout = 0;
            }
        }

        /// <summary>
        /// Leaves every other setting at its initializer: Timeout 0, Alive 300, Stx and Etx -1,
        /// peer port checking on, and the default hierarchy value.
        /// </summary>
        public Processo(string process, Protocol protocol)
        {
            Name = process;
            Protocol = protocol;
        }

        public string Name { get; }
        public string WorkStation { get; private set; } = Unknown;
        public Protocol Protocol { get; }
        public IPAddress IPAddress { get; set; }
        public int Port { get; set; }
        public ConnectionHierarchy Hierarchy { get; }
        public bool Naked { get; }
        public int Timeout { get; set; }
        public bool Text { get; set; }
        /// <summary>
        /// 300 is the keep-alive used unless an argument sets another value or the naked rule
        /// clears it.
        /// </summary>
        public int Alive { get; set; } = 300;
        public int Stx { get; set; } = -1;
        public int Etx { get; set; } = -1;
        public bool Changed { get; set; }
        public Connection Connection { get; set; }
        public bool CheckPortaPeer { get; } = true;

        /// <summary>
        /// True until SetNetworkInfo stores a different workstation name.
        /// </summary>
        public bool IsUnknown
        {
            get => WorkStation == Unknown;
        }

        /// <summary>
        /// Stores the address unconditionally but flags a change only when the workstation or port
        /// differs. The return value is the Changed flag itself, which this method never clears, so
        /// after one change every later call returns true until the caller sets Changed back to
        /// false.
        /// </summary>
        public bool SetNetworkInfo(string workStation, IPAddress address, int port)
        {
            if (WorkStation != workStation || Port != port)
            {
                WorkStation = workStation;
                Port = port;
                Changed = true;
            }

            IPAddress = address;

            return Changed;
        }

        /// <summary>
        /// Reports a difference in protocol, naked mode or hierarchy, except that a hierarchy of
        /// Unknown in the other instance is not counted as a difference.
        /// </summary>
        public bool IsChanged(Processo proc)
        {
            return Protocol != proc.Protocol || Naked != proc.Naked || (Hierarchy != proc.Hierarchy && proc.Hierarchy != ConnectionHierarchy.Unknown);
        }

        /// <summary>
        /// Produces text such as "Name=P1 Protocol=Tcp WorkStation=UNKNOWN Address=&lt;null&gt;:0",
        /// writing "&lt;null&gt;" when no address has been set yet.
        /// </summary>
        public override string ToString()
        {
            return new StringBuilder()
                .Append(nameof(this.Name))
                .Append("=")
                .Append(this.Name)
                .Append(" ")
                .Append(nameof(this.Protocol))
                .Append("=")
                .Append(this.Protocol.ToString())
                .Append(" ")
                .Append(nameof(this.WorkStation))
                .Append("=")
                .Append(this.WorkStation)
                .Append(" ")
                .Append("Address=")
                .Append(this.IPAddress?.ToString() ?? "<null>")
                .Append(":")
                .Append(this.Port.ToString())
                .ToString();
        }
    }
}
