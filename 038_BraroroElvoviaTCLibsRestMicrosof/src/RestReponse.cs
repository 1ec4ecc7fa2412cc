/*
 * Plain data holder for a completed HTTP exchange. ToRestResponse fills it with the status code,
 * the Location header, the body and the success flag.
 */
using System.Net;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft
{
    /// <summary>
    /// Rest response.
    /// </summary>
    public class RestReponse : IRestResponse
    {

        public HttpStatusCode StatusCode { get; set; }

        public IRestResponseHeaders Headers { get; set; }

        public IRestResponseContent Content { get; set; }

        public bool IsSuccessStatusCode { get; set; }

        #region ToString Override

        /// <summary>
        /// Body text is included only for success codes. A 404 prints "NotFound. ", and a 200 with
        /// a Json body prints "OK. " followed by that body.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}. {1}",
                                StatusCode,
                                (IsSuccessStatusCode) ? Content.ReadAsString() : null
                                );
        }

        #endregion

    }

}
