using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Omnia.Server.Controllers.V3;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Rest
{
    public class OmniaServerRestClient : IOmniaServerRestClient
    {
        private static readonly HttpClient client = new HttpClient();
        private readonly IOmniaServerRestClientConfig config;

        public OmniaServerRestClient(IOmniaServerRestClientConfig config)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// POST {OmniaRestEndpoint}detectionunits/{assetGuid}/alarms with the collection as JSON and the
        /// token of the settings, as the Tattile adapter posts them; detectors are posted under
        /// detectionunits as well.
        /// </summary>
        public async Task PostAlarmAsync(AlarmCollection alarm, string assetGuid)
        {
            var content = new StringContent(JsonConvert.SerializeObject(alarm), Encoding.UTF8, "application/json");
            var response = await client.PostAsync($"{config.OmniaRestEndpoint}detectionunits/{assetGuid}/alarms?token={config.Token}", content);

            if (!response.IsSuccessStatusCode)
            {
                throw new Exception($"Unable to send alarm. Status code: {response.StatusCode}");
            }
        }
    }
}
