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

        /// <summary>
        /// Token sent with every post, "123" when the section sets none.
        /// </summary>
        public string Token { get; set; } = "123";
    }

    public interface IOmniaServerRestClientConfig
    {
        string OmniaRestEndpoint { get; }

        string Token { get; }
    }
}
