/*
 * REST client settings: base address, timeout, HTTPS use and certificate path and password are
 * settable, while the HTTPS bypass and gzip flags are read-only.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IRestClientConfiguration
    {
        string BaseAddress { get; set; }

        int Timeout { get; set; }

        bool BypassHttps { get; }

        bool UseHttps { get; set; }

        string SecurityCertificationPath { get; set; }

        string SecurityCertificationPassword { get; set; }

        bool UseGzipAutomaticDecompression { get; }
    }
}
