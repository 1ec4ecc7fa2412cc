/*
 * Reads values from a camera's parameter list and formats times for REST parameters. GetIpAddress
 * looks up IP_ADDRESS through GetParameter and keeps only the first address-with-port match.
 */
using Omnia.Server.Controllers.V3;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway
{
    public static class DataModelExtensions
    {
        public static string GetParameter(this Camera camera, string key)
        {
            // Only the stored name is upper-cased, so key must already be upper case; a null list
            // or no match gives null.
            return camera.Parameters?.FirstOrDefault(x => x.Parameter.ToUpperInvariant() == key)?.Value;
        }

        public static string GetIpAddress(this Camera camera)
        {
            string value = camera.GetParameter("IP_ADDRESS");
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            MatchCollection matches = IpRegex.Matches(value);

            // An address without a colon and a 1-4 digit port does not match and gives null.
            return matches.Count > 0 ? matches[0].Value : null;
        }

        public static string ToStringRestParam(this DateTime value)
        {
            return value.ToUniversalTime().ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'");
        }

        private static readonly Regex IpRegex = new Regex(@"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\:\d{1,4}\b");
    }
}
