/*
 * Describes an outgoing REST request whose headers and parameters are exposed read-only and change
 * only through AddHeader and AddParameter. Each Add method returns a request, which allows chained
 * building, and content can be text with a type and encoding, raw bytes, form fields or existing
 * content.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IRestRequest
    {
        string EndPoint { get; set; }

        RestMethod Method { get; set; }

        IReadOnlyDictionary<string, string> Headers { get; }

        IReadOnlyDictionary<string, string> Parameters { get; }

        IRestResponseContent Content { get; }

        IRestRequest AddHeader(string name, string value);

        IRestRequest AddParameter(string name, string value);

        IRestRequest AddContent(string content, RestContentType contentType, RestEncoding encoding = default);

        IRestRequest AddContent(byte[] content);

        /// <summary>
        /// Form fields default to the url-encoded content type.
        /// </summary>
        IRestRequest AddContent(Dictionary<string, string> content, RestContentType contentType = RestContentType.FormUrlEncoded, RestEncoding encoding = default);

        IRestRequest AddContent(IRestResponseContent content);
    }
}
