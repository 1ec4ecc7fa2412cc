/*
 * Turns a connection's protocol, type and status into short display strings such as "TCP.Client"
 * or "Connection OK", which PageHelper writes into status pages. Values outside the listed cases
 * fall back to "???" or "Unknown Status".
 */
using System;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Utils
{
    internal static class ConnectionExtensions
    {
        public static string TypeString(this Connection connection)
        {
            // The dot belongs to the protocol part, so an unknown protocol gives "???Server"
            // rather than "???.Server".
            var protocol = connection.Protocol switch
            {
                Protocol.Tcp => "TCP.",
                Protocol.Udp => "UDP.",
                _ => "???"
            };

            var type = connection.Type switch
            {
                ConnectionType.Client => "Client",
                ConnectionType.Server => "Server",
                ConnectionType.Listen => "Listen",
                _ => "???"
            };
            return protocol + type;
        }

        public static string StatusString(this Connection connection)
        {
            return connection.Status switch
            {
                TcpLinkStatus.ST_CONNECT_OK => "Connection OK", // 'C'
                TcpLinkStatus.ST_CONNECTING => "Connecting", // 'M'
                TcpLinkStatus.ST_ERROR => "Error", // 'z'
                TcpLinkStatus.ST_FAIL_CONNECT => "Failed", // 'F'
                TcpLinkStatus.ST_DIS_CONNECT => "Connection DOWN", // 'D'
                TcpLinkStatus.ST_FORCE_CLOSING => "Closing", // 'Z'
                TcpLinkStatus.ST_LISTENING => "Listening", // 'L'
                TcpLinkStatus.ST_NULL_SOCKET => "Socket NULL", // 'A'
                TcpLinkStatus.ST_CREATED_SOCKET => "Socket Created", // 'B'
                TcpLinkStatus.ST_MUST_CLOSE_SOCKET => "Socket To Close", // 'G'
                TcpLinkStatus.ST_SENDING => "Sending", // 'w'
                TcpLinkStatus.ST_NO_HOST => "No Host Found", // 's'
                _ => "Unknown Status"
            };
        }
    }
}
