using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Rest
{
    [ConfigSection("OmniaServerRestClient")]
    public class OmniaServerRestClientConfig : IOmniaServerRestClientConfig
    {
        /// <summary>
        /// Base address of the server REST API, ending with a slash.
        /// </summary>
        public string OmniaRestEndpoint { get; set; }
    }

    public interface IOmniaServerRestClientConfig
    {
        string OmniaRestEndpoint { get; }
    }
}
