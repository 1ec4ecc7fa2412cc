/*
 * Posts a single alarm for an asset to the alarms endpoint. The alarm is wrapped in an
 * AlarmCollection and serialized to JSON. It is sent with the asset GUID and the configured token
 * as parameters, through a REST client resolved from the dependency resolver on each call. The
 * caller gets only a success flag: errors are logged and never thrown.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config;
using System;
using System.Net;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.TravelTimes
{
    public class AlarmRestClient : IAlarmRestClient
    {
        private readonly IJsonSerializer jsonSerializer;
        private readonly IDependencyResolver dependencyResolver;
        private readonly IAlarmsRestConfig config;

        public AlarmRestClient(IJsonSerializer jsonSerializer, IDependencyResolver dependencyResolver, IAlarmsRestConfig config)
        {
            this.jsonSerializer = jsonSerializer ?? throw new ArgumentNullException(nameof(jsonSerializer));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }
        public bool SendAlarm(string guid, string code, string description, DateTime startTime, DateTime endTime)
        {
            try
            {
                global::Omnia.Server.Controllers.V3.AlarmCollection alarms = new global::Omnia.Server.Controllers.V3.AlarmCollection(new global::Omnia.Server.Controllers.V3.Alarm
                {
                    // A default DateTime for either time leaves that field null instead of sending
                    // a time; any other value is formatted by ToStringUtc.
                    Code = code,
                    Description = description,
                    StartTime = startTime != default ? startTime.ToStringUtc() : null,
                    EndTime = endTime != default ? endTime.ToStringUtc() : null
                });

                string jsonAlarms = jsonSerializer.Serialize(alarms);

                var client = dependencyResolver.ResolveRestClient(config);

                var request = client.CreateRequest(config.EndPointAlarms, Libs.Abstractions.Rest.RestMethod.POST, Libs.Abstractions.Rest.RestContentType.Json)
                    .AddParameter("guid", guid)
                    .AddParameter("token", config.Token)
                    .AddContent(jsonAlarms, Libs.Abstractions.Rest.RestContentType.Json);
                var resp = client.SendRequest(request);
                // Only 200 counts as success; any other status logs the response body as an error
                // and returns false.
                var success = resp.StatusCode == HttpStatusCode.OK;

                if (success)
                {
                    Logger.Debug("Asset " + guid + " | New alarm sent: " + jsonAlarms);
                }
                else
                {
                    Logger.Error("Asset " + guid + " | Error posting alarm. " + resp.Content.ReadAsString());
                }

                return success;
            }
            catch (Exception ex)
            {
                // Serialization, resolution and transport failures all end here, logged as a
                // warning, and the method returns false.
                Logger.Warn("Asset " + guid + " | Unable to send alarm. " + ex.Message, ex);
            }
            return false;
        }
    }
}
