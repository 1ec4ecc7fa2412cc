/*
 * Response headers exposing a settable Location URI.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IRestResponseHeaders
    {
        Uri Location { get; set; }
    }
}
