/*
 * Wraps the parking house REST endpoints: each request builds a fresh RestClient from the shared
 * config, adds the config token and, where needed, the house guid as parameters, sends one request
 * and treats only HTTP 200 as success. Reads use the measures endpoint with XML deserialized into
 * Measurement, and the houses endpoint with JSON; writes serialize measurements, alarms or status
 * to JSON and POST them. Request failures are caught, logged and turned into a neutral value such
 * as a zero tuple, false or null. The two SetLots variants share one private sender and differ
 * only in the measurement time they stamp.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Collections.Generic;

using Omnia.Server.Controllers.V3;

using OmniaServer.DataLayer.V3.AssetStatus;

using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config;

using Braroro.Elvovia.Libs.Serialization;

using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.ParkingHouses
{
    public class ParkingHousesRestClient : IParkingHousesRestClient
    {
        /// <summary>
        /// Supplies the endpoints, token, alarm code and description, and is also passed whole to
        /// every RestClient created.
        /// </summary>
        private readonly IParkingHousesRestConfig config;
        private readonly IJsonSerializer jsonSerializer;
        private readonly IXmlSerializer xmlSerializer;

        /// <summary>
        /// Rejects any null dependency with ArgumentNullException.
        /// </summary>
        public ParkingHousesRestClient(
            IJsonSerializer jsonSerializer,
            IXmlSerializer xmlSerializer,
            IParkingHousesRestConfig config)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.jsonSerializer = jsonSerializer ?? throw new ArgumentNullException(nameof(jsonSerializer));
            this.xmlSerializer = xmlSerializer ?? throw new ArgumentNullException(nameof(xmlSerializer));
        }

        /// <summary>
        /// Reads the totals, occupancy and measurement time for one house over a date range,
        /// returning (0, 0, default) when no usable data arrives.
        /// </summary>
        public (int total, int occupied, DateTime measureTimeUTC) GetLots(Guid guid, DateTime fromDate, DateTime toDate)
        {
            try
            {
                var client = GetClient();
                // Sends version=1 here, but GetIncrementFromCamper queries the same endpoint
                // without it.
                var request = client.CreateRequest(config.EndPointMeasures, RestMethod.Get, RestContentType.ApplicationXml)
                    .AddParameter("token", config.Token)
                    .AddParameter("guid", guid.ToString())
                    .AddParameter("fromDate", fromDate.ToStringRestParam())
                    .AddParameter("toDate", toDate.ToStringRestParam())
                    .AddParameter("version", "1");

                var response = client.SendRequest(request);
                // The body is read before the status check so it can be logged when the call
                // fails.
                var text = response.Content.ReadAsString();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var measurement = xmlSerializer.Deserialize<Measurement>(text);
                    (int total, int occupied, DateTime measureTimeUTC) = measurement.GetLots();
                    // An all-zero result is treated as missing data: if GetLots yields (0, 0,
                    // default), control falls through to the warning and the same zero tuple is
                    // returned, so callers cannot tell an empty answer from a failure.
                    if (total != 0 || occupied != 0 || measureTimeUTC != default(DateTime))
                        return (total, occupied, measureTimeUTC);
                }

                // Reached on a non-OK status or an all-zero measurement.
                Logger.Warn($"Parking House {guid} | No lots data. {response.StatusCode}. Content: {text}");
            }
            catch (AggregateException ae) when (ae.InnerException is HttpRequestException hre && hre.InnerException is WebException)
            {
                // Connection failures arrive as an AggregateException wrapping an
                // HttpRequestException that wraps a WebException; only the innermost message is
                // logged, and as a warning rather than an error.
                Logger.Warn($"Parking House {guid} | {ae.InnerException.InnerException.Message}");
            }
            catch (Exception ex)
            {
                Logger.Error($"Parking House {guid} | Unexpedted error. {ex.Message}", ex);
            }

            // Shared fallback for the warning and both catch paths.
            return (0, 0, default(DateTime));
        }

        public bool SetLots(Guid guid, int total, int occupied)
        {
            // Stamps the measurement with the current Clock time.
            return SetLotSendRequest(guid, total, occupied, Clock.Now);
        }

        public bool SetLotsWidthMeasureTime(Guid guid, int total, int occupied, DateTime measureTimeUTC)
        {
            // Uses the caller's time, which is formatted with ToStringUtc just like Clock.Now in
            // SetLots.
            return SetLotSendRequest(guid, total, occupied, measureTimeUTC);
        }

        /// <summary>
        /// Posts one alarm built from the configured code and description, started now, and returns
        /// true only on HTTP 200.
        /// </summary>
        public bool SendAlarm(Guid guid)
        {
            try
            {
                var alarms = new AlarmCollection(new Alarm { Code = config.AlarmCode, Description = config.AlarmDescription, StartTime = Clock.Now.ToStringUtc() });
                var content = jsonSerializer.Serialize(alarms);

                var client = GetClient();
                var request = client.CreateRequest(config.EndPointAlarms, RestMethod.Post, RestContentType.ApplicationJson)
                    .AddParameter("guid", guid.ToString())
                    .AddParameter("token", config.Token)
                    .AddContent(content, RestContentType.ApplicationJson);
                var response = client.SendRequest(request);

                var success = response.StatusCode == HttpStatusCode.OK;

                // On failure the response body is logged, not the content that was sent.
                if (success)
                    Logger.Debug($"ParkingHouse {guid} | New alarm sent: {content}");
                else
                    Logger.Error($"ParkingHouse {guid} | Error posting alarm. {response.Content.ReadAsString()}");

                return success;
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one logs every exception as a warning, connection
                // failures included.
                Logger.Warn($"ParkingHouse {guid} | Unable to send alarm. {ex.Message}", ex);
                return false;
            }
        }

        /// <summary>
        /// Fetches measures in the range and passes minMeasureTime to GetDeltaCamperLots; it
        /// returns null when the status isn't OK, when the delta has no value, or after a caught
        /// exception.
        /// </summary>
        public int? GetIncrementFromCamper(Guid guid, DateTime fromDate, DateTime toDate, DateTime minMeasureTime)
        {
            try
            {
                var client = GetClient();
                var request = client.CreateRequest(config.EndPointMeasures, RestMethod.Get, RestContentType.ApplicationXml)
                    .AddParameter("token", config.Token)
                    .AddParameter("guid", guid.ToString())
                    .AddParameter("fromDate", fromDate.ToStringRestParam())
                    .AddParameter("toDate", toDate.ToStringRestParam());
                var response = client.SendRequest(request);

                var parsedText = response.Content.ReadAsString();
                // A non-OK status short-circuits to null without parsing, so the body is only
                // logged.
                int? delta = response.StatusCode != HttpStatusCode.OK ? (int?)null : xmlSerializer.Deserialize<Measurement>(parsedText).GetDeltaCamperLots(minMeasureTime);

                if (delta.HasValue)
                    Logger.Debug($"Parking {guid} | There is a delta of {delta} lots");
                else
                    Logger.Warn($"Parking {guid} | Missing data, check SIRI endpoint. {parsedText}");
                // Null means missing data, so callers must check HasValue before using the delta.
                return delta;
            }
            catch (AggregateException ae) when (ae.InnerException is HttpRequestException hre && hre.InnerException is WebException)
            {
                Logger.Warn($"Parking {guid} | {ae.InnerException.InnerException.Message}");
            }
            catch (Exception ex)
            {
                Logger.Error($"Parking {guid} | Error parkinghouses/measures. Unable to retrieve increments. {ex.Message}", ex);
            }
            // Reached only after a caught exception.
            return null;
        }

        /// <summary>
        /// Posts a single STATUS parameter whose value is the string key of the given status.
        /// </summary>
        public bool SetStatus(Guid guid, StatusParameterKey statusParameterKey)
        {
            try
            {
                var status = new Status(guid, new StatusParameter { Parameter = "STATUS", Value = statusParameterKey.ToStringKey() });
                var content = jsonSerializer.Serialize(status);

                var client = GetClient();
                var request = client.CreateRequest(config.EndPointStatus, RestMethod.Post, RestContentType.ApplicationJson)
                    .AddParameter("token", config.Token)
                    .AddParameter("guid", guid.ToString())
                    .AddContent(content, RestContentType.ApplicationJson);
                var response = client.SendRequest(request);

                var success = response.StatusCode == HttpStatusCode.OK;
                if (success)
                    Logger.Debug($"ParkingHouse {guid} | Sent: {content}");
                else
                    Logger.Error($"ParkingHouse {guid} | Error posting parking house status change to {statusParameterKey.ToStringKey()} to Omnia Server. " +
                        "| Received: " + response.Content.ReadAsString());

                return success;
            }
            catch (AggregateException ae) when (ae.InnerException is HttpRequestException hre && hre.InnerException is WebException)
            {
                Logger.Warn($"ParkingHouse {guid} | {ae.InnerException.InnerException.Message}");
            }
            catch (Exception ex)
            {
                Logger.Error($"ParkingHouse {guid} | Unable to send data to Omnia Server. {ex.Message}", ex);
            }
            // Reached only after a caught exception, because non-OK responses already return false
            // inside the try.
            return false;
        }

        /// <summary>
        /// Returns the deserialized list on HTTP 200, and otherwise null rather than an empty list.
        /// </summary>
        public IEnumerable<ParkingHouse> GetParkingHouses()
        {
            try
            {
                var client = GetClient();
                var request = client.CreateRequest(config.EndPointParkingHouses, RestMethod.Get, RestContentType.ApplicationJson)
                    .AddParameter("token", config.Token)
                    .AddParameter("version", "1");
                var response = client.SendRequest(request);

                var serializedParkingHouses = response.Content.ReadAsString();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Returning here skips the warning below on success.
                    return jsonSerializer.Deserialize<List<ParkingHouse>>(serializedParkingHouses);
                }
            }
            catch (AggregateException ae) when (ae.InnerException is HttpRequestException hre && hre.InnerException is WebException)
            {
                Logger.Warn(ae.InnerException.InnerException.Message);
            }
            catch (Exception ex)
            {
                Logger.Error($"Unexpected error: {ex.Message}", ex);
            }
            // Logged both for non-OK responses and after exceptions.
            Logger.Warn($"No parking houses.");
            return null;
        }

        /// <summary>
        /// Creates a new client for each request from the same config, so nothing is cached between
        /// calls.
        /// </summary>
        private RestClient GetClient()
        {
            return new RestClient(config);
        }

        /// <summary>
        /// Posts one measurement to the measures endpoint, holding Occupied and Total data and an
        /// empty sensor list, and returns true only on HTTP 200.
        /// </summary>
        private bool SetLotSendRequest(Guid guid, int total, int occupied, DateTime measureTimeUTC)
        {
            try
            {
                // The datum keys use global:: because inside this namespace a bare Omnia would
                // resolve to Braroro.Elvovia.TC.Omnia rather than the server contract.
                var measurement = new Measurement(
                    new Measure
                    {
                        MeasureTimeUTC = measureTimeUTC.ToStringUtc(),
                        Data = new List<Datum>
                        {
                            new Datum(global::Omnia.Server.Controllers.V3.DatumKey.Occupied.ToStringKey(), occupied.ToString()),
                            new Datum(global::Omnia.Server.Controllers.V3.DatumKey.Total.ToStringKey(), total.ToString())
                        },
                        Sensors = new List<Sensor>()
                    });
                var content = jsonSerializer.Serialize(measurement);

                var client = GetClient();
                var request = client.CreateRequest(config.EndPointMeasures, RestMethod.Post, RestContentType.ApplicationJson)
                    .AddParameter("token", config.Token)
                    .AddParameter("guid", guid.ToString())
                    .AddContent(content, RestContentType.ApplicationJson);
                var response = client.SendRequest(request);

                var success = response.StatusCode == HttpStatusCode.OK;
                if (success)
                    Logger.Debug($"ParkingHouse {guid} | Sent: {content}");
                else
                    Logger.Error($"ParkingHouse {guid} | Error posting parkinghouses/measures to Omnia server. {response.Content.ReadAsString()}");

                return success;
            }
            catch (AggregateException ae) when (ae.InnerException is HttpRequestException hre && hre.InnerException is WebException)
            {
                Logger.Warn($"ParkingHouse {guid} | {ae.InnerException.InnerException.Message}");
            }
            catch (Exception ex)
            {
                Logger.Warn($"ParkingHouse {guid} | Unable to send data to Omnia Server {ex.Message}", ex);
            }

            // Reached only after a caught exception.
            return false;
        }
    }
}
