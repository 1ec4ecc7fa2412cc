/*
 * Posts a measured travel time for a path to the measures endpoint. A new RestClient is built from
 * the travel time configuration on each call.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config;
using System;
using System.Net;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.TravelTimes
{
    public class TravelTimesRestClient : ITravelTimesRestClient
    {
        private readonly ITravelTimeRestConfig config;

        public TravelTimesRestClient(ITravelTimeRestConfig config)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public bool Set(string pathGuid, int travelTime)
        {
            var client = GetClient();
            // All values go as parameters, with no body: the token, the path GUID, the travel time
            // as its decimal string and a fixed speed value of -5.
            var request = client.CreateRequest(
                    config.EndPointMeasures, RestMethod.POST, RestContentType.Json)
                .AddParameter("token", config.Token)
                .AddParameter("guid", pathGuid)
                .AddParameter("travelTime", travelTime.ToString())
                .AddParameter("speed", "-5");
            var resp = client.SendRequest(request);

            // Both 200 and 204 count as success; any other status logs the body and returns false,
            // while exceptions from sending are not caught here.
            bool success = resp.StatusCode == HttpStatusCode.OK || resp.StatusCode == HttpStatusCode.NoContent;
            if (success)
            {
                Libs.Abstractions.Logging.Logger.Debug($"Send Travel Time To Mistic Guid: {pathGuid} - travel time: {travelTime}");
                return success;
            }
            Libs.Abstractions.Logging.Logger.Error("Error calling paths/measures " + pathGuid + " omnia service:  error message: " + resp.Content.ReadAsString());
            return success;
        }

        private RestClient GetClient()
        {
            return new RestClient(config);
        }
    }
}
