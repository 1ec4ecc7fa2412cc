/*
 * Parses a space-separated connection line made of a protocol keyword, a name and optional extra
 * arguments. If there are fewer than two tokens or the keyword is not a ProtocolConfig value,
 * nothing is set and IsValid stays false.
 */
using System;
using System.Text.RegularExpressions;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Config
{
    public class ConnectionConfig
    {
        public ConnectionConfig(string line)
        {
            string[] e = Regex.Split(line, @"\ +");
            if (e.Length >= 2 && Enum.TryParse(e[0].TrimStart().ToUpper(), out ProtocolConfig p))
            {
                Protocol = p;
                Name = e[1].TrimStart();

                // For "tcp srv1 a b", Arguments becomes ["a", "b"]; with only two tokens it stays
                // the empty array.
                if (e.Length > 2)
                {
                    Arguments = new string[e.Length - 2];
                    Array.Copy(e, 2, Arguments, 0, e.Length - 2);
                }
            }
        }

        public string Name { get; }

        public ProtocolConfig? Protocol { get; }

        public bool IsValid => Name != null && Protocol.HasValue;

        public string[] Arguments { get; } = Array.Empty<string>();
    }
}
