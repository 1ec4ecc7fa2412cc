/*
 * Fetches all variable message signs in DATEX II form as raw text from the server, using an OAuth
 * REST client set up in the constructor.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config;
using System;
using System.Net;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.VariableMessageSigns
{
    internal class VmsRestClient : IVmsRestClient
    {
        private readonly IOAuthRestClient restClient;
        private readonly IGatewayConfig config;

        public VmsRestClient(IOAuthRestClient restClient, IGatewayConfig config)
        {
            this.restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            this.config = config ?? throw new ArgumentNullException(nameof(config));

            // The delegate reads config.OAuthConfig when it is invoked, not when it is assigned.
            restClient.ConfigurationProvider = () => config.OAuthConfig;
            restClient.Switch(config.EventsRest);
        }

        public string GetAllDatexII()
        {
            IRestRequest request = restClient.CreateRequest(config.VmsRest.GetAllDatexII);
            IRestResponse response = restClient.SendRequest(request);
            // Any status other than 200, including other success codes, throws ValidationException
            // with the response in its message.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new ValidationException($"Get DatexII vms fails. {response}");
            }

            return response.Content.ReadAsString();
        }
    }
}
