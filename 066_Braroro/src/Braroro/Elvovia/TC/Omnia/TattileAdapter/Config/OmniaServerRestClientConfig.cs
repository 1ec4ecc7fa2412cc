using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Config
{
    /// <summary>
    /// Read from the "OmniaServerRestClient" section; the token is "123" when it sets none.
    /// </summary>
    [ConfigSection("OmniaServerRestClient")]
    public class OmniaServerRestClientConfig : IOmniaServerRestClientConfig
    {
        public string OmniaRestEndpoint { get; set; }

        public string Token { get; set; } = "123";
    }
}
