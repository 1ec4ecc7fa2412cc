/*
 * Adds one configured request, GetAllDatexII, to the shared REST client settings.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config
{
    public class VmsRestConfig : RestClientConfiguration
    {
        public RestRequest GetAllDatexII { get; set; }
    }
}
