/*
 * Resolves the IPv4 address of a process from its configuration line. The line is parsed into a
 * ProcessConfig and the host is pinged; the host text is then either used directly as an IP
 * address or looked up through DNS. Failures come back as false with an exception, with error code
 * 1014 (for a missing port or an unreachable or unresolvable host), or with both.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Braroro.Elvovia.TC.Libs.OmniaTcp.Config;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Utils
{
    internal static class AddressHelper
    {
        private const int IpAddressNotDefined = 1014;

        public static bool TryGetAddress(string configLine, bool isCurrenProcess, out ProcessConfig config, out IPAddress address, out int errCode, out Exception exception)
        {
            errCode = 0;
            exception = null;
            address = new IPAddress(0L);
            config = null;

            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                exception = new ArgumentException("No Network Available");
                return false;
            }

            config = new ProcessConfig(configLine);
            // A missing port is an error only for the current process, and is reported through
            // errCode alone with no exception.
            if (config.Port == null && isCurrenProcess)
            {
                errCode = IpAddressNotDefined;
                return false;
            }

            try
            {
                using (var pingSender = new Ping())
                {
                    // The ping must succeed before any address is returned, even when the host
                    // text is already a literal address.
                    var reply = pingSender.Send(config.HostNameOrAddress);
                    if (reply.Status != IPStatus.Success)
                    {
                        exception = new ArgumentException($"Unable to ping '{config.HostNameOrAddress}' Status '{reply.Status}'");
                        errCode = IpAddressNotDefined;
                        return false;
                    }

                    if (IPAddress.TryParse(config.HostNameOrAddress, out address))
                    {
                        return true;
                    }

                    IPHostEntry host;
                    try
                    {
                        host = Dns.GetHostEntry(config.HostNameOrAddress);
                    }
                    catch (Exception e)
                    {
                        exception = new ArgumentException($"Error on {nameof(Dns)} for HostName '{config.HostNameOrAddress}'. {e.Message}");
                        errCode = IpAddressNotDefined;
                        return false;
                    }

                    var addresses = host.AddressList.Where(x => x.AddressFamily == AddressFamily.InterNetwork).ToArray();
                    // An empty IPv4 list returns false with an exception but leaves errCode at 0.
                    if (addresses.Any() == false)
                    {
                        exception = new ArgumentException($"No Address List Available for HostName  '{config.HostNameOrAddress}'");
                        return false;
                    }

                    // AddressIndex picks an entry only when it is inside the list; otherwise the
                    // last IPv4 address is used. With three addresses, index 1 gives the second
                    // and index 5 the last.
                    address = config.AddressIndex != null && addresses.Length > config.AddressIndex.GetValueOrDefault() ? addresses[config.AddressIndex.Value] : addresses.LastOrDefault();
                    return address != null;
                }
            }
            catch (PingException e)
            {
                exception = new ArgumentException($"Unable to ping '{config.HostNameOrAddress}'. {e.Message}");
                errCode = IpAddressNotDefined;
                return false;
            }
            catch (Exception e)
            {
                exception = new ArgumentException($"Error obtain IpAddress: {e.Message}", e);
                return false;
            }
        }
    }
}
