/*
 * Converts a nullable ProtocolConfig into the Protocol enum used by connections, folding TCP5T
 * into Tcp.
 */
namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Config
{
    public static class ProtocolConfigExtensions
    {
        public static Protocol ToProtocol(this ProtocolConfig? value)
        {
            if (value.HasValue)
            {
                return value.Value switch
                {
                    ProtocolConfig.TCP => Protocol.Tcp,
                    ProtocolConfig.UDP => Protocol.Udp,
                    ProtocolConfig.TCP5T => Protocol.Tcp,
                    _ => Protocol.None,
                };
            }

            // A null value, such as the Protocol of an invalid ConnectionConfig, yields
            // Protocol.None.
            return Protocol.None;
        }
    }
}
