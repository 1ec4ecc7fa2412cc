/*
 * Mutable description of one outgoing call: endpoint, method (Get unless changed), headers, query
 * parameters and one body. Add methods return the same instance so calls can be chained. Explicit
 * interface members expose headers and parameters read-only while the class keeps them writable.
 * ToHttpRequestMessage turns an instance into an HttpRequestMessage, and RestClient casts
 * IRestRequest to this class before sending.
 */
using Newtonsoft.Json;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft
{
    public class RestRequest : IRestRequest
    {
        public string EndPoint { get; set; } = null;

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public RestMethod Method { get; set; } = RestMethod.Get;

        /// <summary>
        /// The dictionary uses the default case-sensitive comparer, so "Accept" and "accept" are
        /// separate keys.
        /// </summary>
        public Dictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();

        // show to all.
        IReadOnlyDictionary<string, string> IRestRequest.Headers { get { return Headers; } }

        public Dictionary<string, string> Parameters { get; set; } = new Dictionary<string, string>();

        // show to all.
        IReadOnlyDictionary<string, string> IRestRequest.Parameters { get { return Parameters; } }

        #region Content

        public RestContent Content { get; set; }

        IRestResponseContent IRestRequest.Content { get { return Content; } }


        /// <summary>
        /// Dictionary.Add throws ArgumentException for a name already present, so a header cannot
        /// be replaced through this method.
        /// </summary>
        public IRestRequest AddHeader(string name, string value)
        {
            // add new
            Headers.Add(name, value);
            return this;
        }

        /// <summary>
        /// A duplicate parameter name throws ArgumentException, as with headers. Values are escaped
        /// later, when the query string is built.
        /// </summary>
        public IRestRequest AddParameter(string name, string value)
        {
            Parameters.Add(name, value);
            return this;
        }

        /// <summary>
        /// Replaces any existing content, whatever its shape.
        /// </summary>
        public IRestRequest AddContent(string content, RestContentType contentType, RestEncoding encoding)
        {
            Content = new RestContent(content, contentType, encoding);
            return this;
        }

        /// <summary>
        /// Init request with a object.
        /// </summary>
        public IRestRequest AddContent(object content, RestContentType contentType, RestEncoding encoding)
        {
            // Form content must be a string dictionary and is passed to the merging overload; any
            // other object throws ArgumentException.
            if (contentType == RestContentType.FormUrlEncoded)
            {
                if (content is Dictionary<string, string> o)
                {
                    AddContent(o, contentType, encoding);
                }
                else
                {
                    throw new ArgumentException(
                        $"{nameof(RestContentType)}.{RestContentType.FormUrlEncoded} aspects {typeof(Dictionary<string, string>).FullName}"
                        , nameof(content));
                }

                return this;
            }

            string value;
            // Only Json and Xml are serialized; every other content type throws
            // NotImplementedException. A null object becomes an empty Json body.
            switch (contentType)
            {
                case RestContentType.Json:
                    value = RestSerializer.SerializeJson(content);
                    break;

                case RestContentType.Xml:
                    value = RestSerializer.SerializeXml(content);
                    break;

                default:
                    throw new NotImplementedException();
            }

            Content = new RestContent(value, contentType, encoding);
            return this;
        }

        public IRestRequest AddContent(byte[] content)
        {
            Content = new RestContent(content);
            return this;
        }

        /// <summary>
        /// A null dictionary changes nothing. Without existing content, a new form body is created.
        /// An existing form is merged, and later values win: {a=1, b=2} plus {b=3} unions to (a,1),
        /// (b,2), (b,3), and taking the last value per key gives {a=1, b=3}. The newest contentType
        /// and encoding replace the earlier ones. Existing string or byte content throws
        /// ArgumentException.
        /// </summary>
        public IRestRequest AddContent(Dictionary<string, string> content, RestContentType contentType, RestEncoding encoding)
        {
            if (content != null)
            {
                Content = (Content != null) ? ((Content.ReadAsFormData() != null) ?
                            // merge form
                            new RestContent(Content.ReadAsFormData().Union(content).GroupBy(o => o.Key).ToDictionary(g => g.Key, g => g.Last().Value),
                                                    contentType, encoding)
                                :
                            throw new ArgumentException("Invalid value form Rest Content"))
                            // empty content
                            : new RestContent(content, contentType, encoding);
            }

            return this;
        }

        /// <summary>
        /// Content that is not a RestContent becomes null through the as cast, which clears any
        /// body set earlier.
        /// </summary>
        public IRestRequest AddContent(IRestResponseContent content)
        {
            Content = content as RestContent;
            return this;
        }
        #endregion

        #region ToString Override

        /// <summary>
        /// For example, a Post to "api/items" prints "Post:api/items".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}:{1}", Method, EndPoint);
        }
        #endregion
    }
}
