/*
 * Posts an alarm collection as JSON to the alarms resource of one asset on the configured REST
 * endpoint. The resource segment is lprunits for LPR units and detectionunits for every other
 * asset type, detectors included. A new HttpClient is built and disposed on each call, and any
 * non-success status is turned into an exception for the caller.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Config;
using TattileAdapter.Rest.Model;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Net.Http;
using System.Text;
using System.Net.Http.Headers;
using AlarmCollection = TattileAdapter.Rest.Model.AlarmCollection;

namespace TattileAdapter.Rest
{
    public class OmniaServerRestClient : IOmniaServerRestClient
    {
        private readonly IOmniaServerRestClientConfig omniaServerRestClientConfig;

        public OmniaServerRestClient(IOmniaServerRestClientConfig omniaServerRestClientConfig)
        {
            this.omniaServerRestClientConfig = omniaServerRestClientConfig;
        }

        public async Task PostAlarmAsync(AlarmCollection alarm, string assetGuid, AssetType assetType)
        {
            var assetResource = "detectionunits";
            if (assetType == AssetType.LprUnit)
            {
                assetResource = "lprunits";
            }

            try
            {
                using (var client = new HttpClient())
                {
                    // The endpoint is joined to the resource with no separator, so it must end
                    // with a slash; with endpoint E, LPR guid G and token T, the request goes to E
                    // + lprunits/G/alarms?token=T.
                    client.BaseAddress = new Uri($"{this.omniaServerRestClientConfig.OmniaRestEndpoint}{assetResource}/");
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    var content = new StringContent(JsonConvert.SerializeObject(alarm), Encoding.UTF8, "application/json");
                    // The token travels in the query string, not in a header.
                    var response = await client.PostAsync(assetGuid + "/alarms?token=" + this.omniaServerRestClientConfig.Token, content);

                    if (response.IsSuccessStatusCode)
                    {
                        return;
                    }
                    else
                    {
                        throw new Exception(
                            $"Unable to send diagnostic data. Status code: {response.StatusCode}, Content: {response.Content}");
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
