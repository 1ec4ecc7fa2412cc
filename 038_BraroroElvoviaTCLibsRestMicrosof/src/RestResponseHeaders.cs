/*
 * Response header model that carries only the Location URI, copied from the HTTP response.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using System;

namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft
{
    /// <summary>
    /// microsoft implementation
    /// </summary>
    public class RestResponseHeaders : IRestResponseHeaders
    {
        public Uri Location { get; set; }
    }
}
