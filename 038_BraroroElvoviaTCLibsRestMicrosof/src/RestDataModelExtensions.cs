/*
 * Translates between the library's REST models and System.Net.Http types. ToHttpRequestMessage
 * builds the query string, headers and body from a RestRequest. Enum helpers map methods to
 * HttpMethod, content types to MIME strings and encodings to System.Text encodings.
 * ToRestContentType maps a response media type back to a RestContentType, and RestExtensions
 * relies on it when it reads response bodies.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft
{
    /// <summary>
    /// Conversion extension methods for every rest data-model.
    /// </summary>
    internal static class RestDataModelExtensions
    {
        #region Convert Request

        /// <summary>
        /// A query string is appended only when the request has parameters; otherwise EndPoint is
        /// used unchanged as the request URI.
        /// </summary>
        internal static HttpRequestMessage ToHttpRequestMessage(this RestRequest value)
        {
            // Endpoint
            string endPoint = (value.Parameters.Count > 0) ?
                                CreateEndPointWithParameters(value.EndPoint, value.Parameters) : value.EndPoint;

            // Request
            var request = new HttpRequestMessage(value.Method.ToHttpMethod(), endPoint);

            #region Header

            // HttpRequestHeaders.Add rejects content headers such as Content-Type. Those must come
            // from the request's Content, so putting one in Headers makes this step throw.
            foreach (var current in value.Headers)
            {
                request.Headers.Add(current.Key, current.Value);
            }

            #endregion

            #region Content

            // A request without content gets null Content, and the charset step below is then
            // skipped.
            request.Content = value.Content.ToHttpContent();

            #endregion

            // The charset on the Content-Type header is blanked whatever Encoding was chosen, so a
            // header such as "application/json; charset=utf-8" loses its charset. The body bytes
            // are still encoded with the chosen encoding.
            if (request?.Content?.Headers?.ContentType?.CharSet != null)
            {
                request.Content.Headers.ContentType.CharSet = "";
            }

            return request;
        }


        /// <summary>
        /// Bytes take precedence over form, and form over string. For a string body, a null
        /// encoding makes StringContent use UTF-8, and a null media type, for example ContentType
        /// None, makes it use text/plain. ByteArrayContent carries no Content-Type header.
        /// </summary>
        internal static HttpContent ToHttpContent(this RestContent content)
        {
            // Content
            var httpContent = (content != null) ? 
                                   (content.ValueBytes == null) ? (content.ValueForm == null) ?  
                                        new StringContent(content.ValueString, 
                                                content.Encoding?.ToTextEnconding(),
                                                content.ContentType?.ToApplication()) as HttpContent
                                        // store form 
                                        : new FormUrlEncodedContent(content.ValueForm) :
                                    new ByteArrayContent(content.ValueBytes)
                                // empty request
                                : null;

            // Only content whose Encoding is RestEncoding.None has its charset cleared here;
            // ToHttpRequestMessage then clears it again for every request.
            if (httpContent?.Headers?.ContentType != null)
            {
                // Clear Character set for avoid errors in request.
                if (content.Encoding == RestEncoding.None)
                    httpContent.Headers.ContentType.CharSet = String.Empty;
            }

            return httpContent;
        }

        #region ToHttpMethod

        /// <summary>
        /// Any RestMethod value not listed below throws NotImplementedException when the request is
        /// built.
        /// </summary>
        internal static HttpMethod ToHttpMethod(this RestMethod value)
        {
            switch (value)
            {
                case RestMethod.Delete:
                    return HttpMethod.Delete;

                case RestMethod.Get:
                    return HttpMethod.Get;

                case RestMethod.Head:
                    return HttpMethod.Head;

                case RestMethod.Options:
                    return HttpMethod.Options;

                case RestMethod.Post:
                    return HttpMethod.Post;

                case RestMethod.Put:
                    return HttpMethod.Put;

                case RestMethod.Trace:
                    return HttpMethod.Trace;

                default:
                    throw new NotImplementedException();
            }
        }
        #endregion
        #endregion

        #region Convert Response

        /// <summary>
        /// Convert a media type to a rest content type.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static RestContentType ToRestContentType(this MediaTypeHeaderValue value)
        {
            // The comparison is exact and ignores parameters such as charset. Only these five
            // strings map to a type, so "text/plain" or a differently cased value gives None.
            switch(value.MediaType)
            {
                case "application/octet-stream":
                    return RestContentType.Binary;
                case "application/xml":
                    return RestContentType.Xml;
                case "application/json":
                    return RestContentType.Json;
                case "application/x-www-form-urlencoded":
                    return RestContentType.FormUrlEncoded;
                case "text/html":
                    return RestContentType.Text;
                default:
                    return RestContentType.None;

            }
            
        }

        /// <summary>
        /// Convert a rest content type to its media type.
        /// </summary>
        internal static string ToApplication(this RestContentType value)
        {
            // None and any unlisted value return null. StringContent treats a null media type as
            // text/plain.
            switch (value)
            {
                case RestContentType.Binary:
                    return "application/octet-stream";
                case RestContentType.Xml:
                    return "application/xml";
                case RestContentType.Json:
                    return "application/json";
                case RestContentType.FormUrlEncoded:
                    return "application/x-www-form-urlencoded";
                case RestContentType.Text:
                    return "text/html";
                case RestContentType.TextPlain:
                    return "text/plain";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Convert a rest encoding to a text encoding.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static Encoding ToTextEnconding(this RestEncoding value)
        {
            // None and any unlisted value fall back to UTF-8. Default returns the platform's
            // Encoding.Default.
            switch (value)
            {
                case RestEncoding.BigEndianUnicode:
                    return Encoding.BigEndianUnicode;
                case RestEncoding.Ascii:
                    return Encoding.ASCII;
                case RestEncoding.Default:
                    return Encoding.Default;
                case RestEncoding.Unicode:
                    return Encoding.Unicode;
                case RestEncoding.Utf32:
                    return Encoding.UTF32;
                case RestEncoding.Utf7:
                    return Encoding.UTF7;
                case RestEncoding.Utf8:
                    return Encoding.UTF8;
                default:
                    return Encoding.UTF8;
            }

        } 
        #endregion

        #region helpers

        /// <summary>
        /// Create endpoint with parameters
        /// </summary>
        /// <param name="endPoint"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private static string CreateEndPointWithParameters(string endPoint, IDictionary<string, string> parameters)
        {
            // For example, "api/items" with {q: "a b", page: "2"} gives
            // "api/items?q=a%20b&page=2". Pairs follow the dictionary's enumeration order, and a
            // null value gives "key=".
            var urlBuilder = new StringBuilder(endPoint);
            urlBuilder.Append("?");

            var index = 0;
            foreach (var param in parameters)
            {
                // Index counting keeps the first pair from getting a leading ampersand.
                if (index != 0) urlBuilder.Append("&");
                urlBuilder.Append(Uri.EscapeDataString(param.Key)); urlBuilder.Append("="); urlBuilder.Append(Uri.EscapeDataString(param.Value ?? string.Empty));
                index += 1;
            }

            return urlBuilder.ToString();
        }
        #endregion
    }
}
