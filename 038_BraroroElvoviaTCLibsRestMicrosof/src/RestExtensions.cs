/*
 * Converts an HttpResponseMessage into the library's response model and reads the body
 * synchronously by blocking on .Result. The Content-Type header decides whether the body is read
 * as a string or as bytes. Of the response headers, only Location is carried over.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft
{

    internal static class RestExtensions
    {
        /// <summary>
        /// A null response throws ArgumentNullException. Otherwise the status code, success flag,
        /// Location header and body are copied into a new RestReponse.
        /// </summary>
        public static RestReponse ToRestResponse(this HttpResponseMessage httpResponse)
        {
            if (httpResponse == null)
                throw new ArgumentNullException("httpResponse");

            return new RestReponse()
            {
                StatusCode = httpResponse.StatusCode,
                Headers = httpResponse.Headers.ToRestResponseHeaders(),
                Content = httpResponse.Content.ToRestContent(),
                IsSuccessStatusCode = httpResponse.IsSuccessStatusCode
            };
        }


        public static RestContent ToRestContent(this HttpContent httpContent)
        {
            if (httpContent != null)
            {
                // A response without a Content-Type header is treated as Json, so its body is read
                // as a string.
                var contentType = (httpContent.Headers.ContentType != null) ?
                                     httpContent.Headers.ContentType.ToRestContentType() : RestContentType.Json;

                // Only application/octet-stream is read as bytes. Every other media type,
                // including unrecognised ones that map to None, is read as a string and keeps its
                // raw MediaType.
                if (contentType != RestContentType.Binary)
                {
                    return new RestContent(httpContent.ReadAsStringAsync().Result, contentType)
                    {
                        MediaType = httpContent.Headers.ContentType?.MediaType,
                    };
                }

                // stream data
                return new RestContent(httpContent.ReadAsByteArrayAsync().Result);
            }

            // Null content yields a null body rather than an empty RestContent.
            return null;
        }

        public static RestResponseHeaders ToRestResponseHeaders(this HttpResponseHeaders httpHeaders)
        {
            if (httpHeaders == null)
                return null;

            // Only Location is copied; any other response header is dropped.
            return new RestResponseHeaders
            {
                Location = httpHeaders.Location,
            };
        }
    }
}
