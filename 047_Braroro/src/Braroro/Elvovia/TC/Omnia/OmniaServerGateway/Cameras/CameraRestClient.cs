/*
 * Looks up a camera's IP address by GUID. Each call builds a new RestClient from the cameras
 * configuration and sends a GET with the configured token and the GUID as parameters. A 200 body
 * is deserialized as an XML Camera. Every failure path logs and returns null, so a caller gets
 * null for an unknown camera, a camera with no IP, a network failure and a parsing error alike.
 */
using Omnia.Server.Controllers.V3;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config;
using System;
using System.Net;
using System.Net.Http;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Cameras
{
    public class CameraRestClient : ICameraRestClient
    {
        private readonly ICamerasRestConfig config;
        private readonly IXmlSerializer xmlSerializer;

        public CameraRestClient(IXmlSerializer xmlSerializer, ICamerasRestConfig config)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.xmlSerializer = xmlSerializer ?? throw new ArgumentNullException(nameof(xmlSerializer));
        }

        public string GetAddess(Guid guid)
        {
            try
            {
                var client = GetClient();
                var request = client.CreateRequest(config.EndPoint, Libs.Abstractions.Rest.RestMethod.GET, Libs.Abstractions.Rest.RestContentType.Xml)
                    .AddParameter("token", config.Token)
                    .AddParameter("guid", guid.ToString());
                var resp = client.SendRequest(request);
                var content = resp.Content.ReadAsString();

                // Only a 200 whose Camera reports a non-null IP returns early; a 200 with no IP
                // and any other status fall through to the warning below, which logs the status
                // and raw body.
                if (resp.StatusCode == HttpStatusCode.OK)
                {
                    var camera = xmlSerializer.Deserialize<Camera>(content);
                    string ipAdress = camera.GetIpAddress();
                    if (ipAdress != null)
                    {
                        return ipAdress;
                    }
                }

                Libs.Abstractions.Logging.Logger.Warn($"Camera {guid} | Unable to find the camera in Omnia server. {resp.StatusCode}. Content: {content}");
            }
            catch (AggregateException ex) when (ex.InnerException is HttpRequestException http && http.InnerException is WebException web)
            {
                // Connection failures arrive nested as AggregateException, then
                // HttpRequestException, then WebException; only the innermost message is logged,
                // at warning level rather than error.
                Libs.Abstractions.Logging.Logger.Warn($"Camera {guid} | {ex.InnerException.InnerException.Message}");
            }
            catch (Exception ex)
            {
                Libs.Abstractions.Logging.Logger.Error($"Camera {guid} | Unexpedted error. {ex.Message}", ex);
            }
            return null;
        }

        private RestClient GetClient()
        {
            return new RestClient(config);
        }
    }
}
