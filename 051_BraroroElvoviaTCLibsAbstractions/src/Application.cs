/*
 * Exposes process-wide identity values: the app domain's friendly name, the entry assembly's
 * directory and a machine-plus-process identifier. The last two are computed on first read and
 * cached in static fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    public static class Application
    {
        public static string Name => AppDomain.CurrentDomain.FriendlyName;
        public static string Path =>
            path ?? (path = System.IO.Path.GetDirectoryName(Uri.UnescapeDataString((new UriBuilder(Assembly.GetEntryAssembly().CodeBase)).Path)));

        public static string ProcessId => processId ?? (processId = GetProcessId());

        private static string processId;
        private static string path;
        private static readonly object lockObj = new object();

        /// <summary>
        /// Uses the physical address of the first network interface that is up, or the machine name
        /// when none is found, then appends the process id. For example, "HOST1" with process 4312
        /// gives "HOST14312".
        /// </summary>
        private static string GetProcessId()
        {
            lock(lockObj)
            {
                var id = NetworkInterface.GetAllNetworkInterfaces().Where(nic => nic.OperationalStatus == OperationalStatus.Up).Select(nic => nic.GetPhysicalAddress().ToString()).FirstOrDefault();
                if (string.IsNullOrEmpty(id))
                    id = Environment.MachineName;

                return id + System.Diagnostics.Process.GetCurrentProcess().Id;
            }
        }
    }
}
