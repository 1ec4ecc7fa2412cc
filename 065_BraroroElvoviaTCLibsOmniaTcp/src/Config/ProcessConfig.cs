/*
 * Parses a space-separated host line into a host name or address, an optional port and an optional
 * address index. A second or third token that is not an integer leaves that property null.
 */
using System;
using System.Text.RegularExpressions;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Config
{
    internal class ProcessConfig
    {
        public ProcessConfig(string config)
        {
            string[] parameters = Regex.Split(config, @"\ +");
            if (parameters.Length < 1)
            {
                throw new ArgumentException($"Invalid configuration value {config}", nameof(config));
            }

            HostNameOrAddress = parameters[0];

            if (parameters.Length >= 2 && int.TryParse(parameters[1].TrimStart(), out var port))
            {
                Port = port;
            }

            // For "srv 5000 2" this gives host "srv", Port 5000 and AddressIndex 2.
            if (parameters.Length >= 3 && int.TryParse(parameters[2].TrimStart(), out var indexAddress))
            {
                AddressIndex = indexAddress;
            }
        }

        public string HostNameOrAddress { get; set; }

        public int? Port { get; set; }

        public int? AddressIndex { get; set; }
    }
}
