/*
 * Wraps Socket.SetSocketOption so a failure comes back as false plus an ArgumentException naming
 * the level, option and value, instead of propagating.
 */
using System;
using System.Net.Sockets;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    internal static class SocketExtensions
    {
        public static bool TrySetSocketOption(this Socket socket, SocketOptionLevel optionLevel, SocketOptionName optionName, int optionValue, out Exception exception)
        {
            try
            {
                socket.SetSocketOption(optionLevel, optionName, optionValue);
                exception = null;
                return true;
            }
            catch (SocketException socex)
            {
                // For a SocketException the message carries its socket and native error codes;
                // other exceptions are kept as the inner exception.
                exception = new ArgumentException($"Error on {nameof(socket.SetSocketOption)}: {socex.Message}. {nameof(socex.SocketErrorCode)}={socex.SocketErrorCode} {nameof(socex.ErrorCode)}={socex.ErrorCode}). {nameof(SocketOptionLevel)}={optionLevel} {nameof(SocketOptionName)}={optionName} {nameof(optionValue)}={optionValue}");
                return false;
            }
            catch (Exception e)
            {
                exception = new ArgumentException($"Error on {nameof(socket.SetSocketOption)}: {nameof(SocketOptionLevel)}={optionLevel} {nameof(SocketOptionName)}={optionName} {nameof(optionValue)}={optionValue}.", e);
                return false;
            }
        }
    }
}
