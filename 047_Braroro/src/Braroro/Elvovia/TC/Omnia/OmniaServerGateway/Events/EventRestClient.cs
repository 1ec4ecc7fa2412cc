/*
 * Works with the events API through a shared OAuth REST client: it sends batches of events, closes
 * events, adds attachments and reads events back, either parsed or as raw DatexII text. The
 * constructor points the client at the gateway's OAuth settings and events section, and every
 * method depends on that setup. Each request method turns an unexpected status into a
 * ValidationException. The synchronous members block on the async ones, and the extension class
 * adds blocking single-event shortcuts.
 */
using OmniaServer.DataLayer.V5.Events;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events.DataModel;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using OmniaServer.DataLayer.V4.Events;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events
{
    internal class EventRestClient : IEventRestClient
    {
        private readonly IOAuthRestClient restClient;
        private readonly IJsonSerializer serializer;
        private readonly IFileHelper fileHelper;
        private readonly IGatewayConfig config;
        public EventRestClient(IOAuthRestClient restClient, IJsonSerializer serializer, IFileHelper fileHelper, IGatewayConfig config)
        {
            this.restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            this.fileHelper = fileHelper ?? throw new ArgumentNullException(nameof(fileHelper));
            this.config = config ?? throw new ArgumentNullException(nameof(config));

            // The OAuth settings are passed as a delegate returning config.OAuthConfig, not as a
            // value, and Switch is given the events section before any request is built from it.
            restClient.ConfigurationProvider = () => config.OAuthConfig;
            restClient.Switch(config.EventsRest);
        }

        public async Task<EvtRequestReport[]> SendAsync(Event[] events, bool trusted)
        {
            // Trusted selects the Send request and untrusted selects SendUntrusted; the events are
            // copied into an EventCollection and serialized as the JSON body.
            var req = restClient.CreateRequest(config.EventsRest.GetSendRequest(trusted)).AddContent(
                serializer.Serialize(new EventCollection
                {
                    Events = new List<Event>(events)
                }), RestContentType.Json
                );

            var resp = (await restClient.SendRequestAsync(req));

            Logger.Debug($"{events.Length} events was sended", nameof(SendAsync));

            var respContent = resp.Content.ReadAsString();
            // The response is saved to a timestamped file before the status is checked, so failing
            // responses are kept too; a failed write only logs a warning.
            var fileName = ResponseFileName(resp.StatusCode);
            if (!fileHelper.TryWriteToFile(respContent, fileHelper.Combine(".\\Data", fileName), out Exception sendRespEx))
            {
                Logger.Warn($"Error while save Json response {resp.StatusCode}: {sendRespEx.Message}", nameof(SendAsync));
            }

            // The server must answer 201 Created; any other status, including 200, throws and
            // names the saved response file.
            if (resp.StatusCode != HttpStatusCode.Created)
            {
                throw new ValidationException($"Send events fails. Status: {resp.StatusCode}. View file {fileName}");
            }

            List<EvtRequestReport> reportsList = serializer.Deserialize<EvtRequestReportsContainer>(respContent).EvtRequestReports;

            // Each sent event must get exactly one report. With 3 events and 2 reports this throws
            // "Expected 3 response results but was 2"; a missing list counts as 0.
            if (reportsList == null || reportsList.Count != events.Length)
            {
                throw new ValidationException($"Send events fails. Expected {events.Count()} response results but was {reportsList?.Count ?? 0}");
            }

            // Reports carrying errors are only logged; they are returned with the rest, so callers
            // must inspect each report's Errors.
            var errorsResults = reportsList.Where(x => x.Errors.Any());
            if (errorsResults.Any())
            {
                Logger.Warn($"Send {events.Length} events {errorsResults.Count()} errors. Response: {resp.StatusCode}.\n{errorsResults.ToStringLog()}", nameof(SendAsync));
            }
            Logger.Debug($"Reports {reportsList.Count} events", nameof(SendAsync));
            return reportsList.ToArray();
        }

        public async Task<bool[]> CloseAsync(IEnumerable<EventTerminateOrCloseRequest> reqs)
        {

            var req = restClient.CreateRequest(config.EventsRest.Close).AddContent(
                serializer.Serialize(reqs), RestContentType.Json);

            var resp = (await restClient.SendRequestAsync(req));

            // Only a 200 is accepted, and its body must be a JSON array of booleans, which is
            // returned without checking its length against the requests.
            if (resp.StatusCode == HttpStatusCode.OK)
            {
                var result = serializer.Deserialize<bool[]>(resp.Content.ReadAsString());
                Logger.Debug($"{reqs.Count()} termiante request events was sended", nameof(CloseAsync));
                return result;
            }

            throw new ValidationException($"Send events fails. Status: {resp.StatusCode}.");
        }

        public async Task<AddAttachmentsResult> AddAttachmentAsync(AddAttachmentsRequest req)
        {
            // The attachment endpoint is a fixed POST path, not one taken from the events
            // configuration; only a 200 yields a result.
            var request = restClient.CreateRequest(new RestRequest
            {
                EndPoint = "events/AddAttachments",
                Method = RestMethod.POST,
            })
                .AddContent(serializer.Serialize(req), RestContentType.Json);

            var resp = await restClient.SendRequestAsync(request);

            if (resp.StatusCode == HttpStatusCode.OK)
            {
                return serializer.Deserialize<AddAttachmentsResult>(resp.Content.ReadAsString());
            }

            throw new ValidationException($"Send events fails. Status: {resp.StatusCode}.");
        }

        public Event Get(string eventCode)
        {
            var req = restClient.CreateRequest(config.EventsRest.Get)
                .AddParameter("eventCode", eventCode);
            // Blocks on the shared fetch and returns the first event, or null when the collection
            // is empty.
            return Get(req).Result.FirstOrDefault();
        }

        public async Task<List<Event>> GetAllAsync()
        {
            return await Get(config.EventsRest.GetAll);
        }

        public string GetAllDatexII()
        {
            // Sent synchronously; the raw body is returned without deserialization or location
            // parsing.
            var req = restClient.CreateRequest(config.EventsRest.GetAllDatexII);
            var resp = restClient.SendRequest(req);
            if (resp.StatusCode != HttpStatusCode.OK)
            {
                throw new ValidationException($"Get DatexII events fails. {resp}");
            }
            return resp.Content.ReadAsString();
        }

        private string ResponseFileName(HttpStatusCode status)
        {
            return fileHelper.Combine(".\\Data", $"Response_{status}_{Clock.Now.ToStringFileNameMs()}.json");
        }

        /// <summary>
        /// Used by both Get and GetAllAsync. A non-200 status, or a body that fails to deserialize
        /// as EventCollection, throws ValidationException, with the inner exception attached when
        /// there is one. Otherwise ParseLocations runs over the events and the result is
        /// materialized into a list.
        /// </summary>
        private async Task<List<Event>> Get(IRestRequest request)
        {
            var resp = await restClient.SendRequestAsync(request);
            if (resp.StatusCode != HttpStatusCode.OK)
            {
                throw new ValidationException($"Get event fails. {resp}");
            }

            if (!serializer.TryDeserialize(resp.Content.ReadAsString(), out EventCollection events, out Exception ex))
            {
                throw new ValidationException("Deserialize events fails: " + ex?.Message, ex);
            }

            return events.Events.ParseLocations().ToList();
        }
    }

    public static class IEventRestClientExtensions
    {
        public static List<Event> GetAll(this IEventRestClient client) => client.GetAllAsync().Result;

        /// <summary>
        /// Sends one event as trusted and blocks until the reports return. Because SendAsync throws
        /// unless the report count matches the event count, a normal return holds exactly one
        /// report.
        /// </summary>
        public static EvtRequestReport Send(this IEventRestClient client, Event @event)
        {
            var result = client.SendAsync(new[] { @event }, true).Result;
            return result?.FirstOrDefault();
        }
    }
}
