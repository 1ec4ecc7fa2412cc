/*
 * Result of a REST call: the status code, headers, content and whether the status indicates
 * success.
 */
using System.Net;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IRestResponse
    {
        HttpStatusCode StatusCode { get; }

        IRestResponseHeaders Headers { get; }

        IRestResponseContent Content { get; }

        bool IsSuccessStatusCode { get; }
    }
}
