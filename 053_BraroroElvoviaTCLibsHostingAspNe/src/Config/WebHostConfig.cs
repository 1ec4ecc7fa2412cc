/*
 * Settable web host settings bound from the "WebHost" config section; Port defaults to 8080 and
 * HTTPS stays off unless UseHttps is set.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.Hosting.AspNetCore.Config
{
    [ConfigSection("WebHost")]
    public class WebHostConfig : IWebHostConfig
    {
        public int Port { get; set; } = 8080;

        public bool UseHttps { get; set; }

        public string HttpsCertificatePath { get; set; }

        public string HttpsCertificatePassword { get; set; }

        public override string ToString()
        {
            // Yields only the port, e.g. "8080", which is what the host's start log prints.
            return $"{Port}";
        }
    }
}
