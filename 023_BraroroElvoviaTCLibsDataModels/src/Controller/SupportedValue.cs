/*
 * One allowed parameter value with an optional detail.
 */
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.Libs.DataModels.Controller
{
    public class SupportedValue
    {
        public string Value { get; set; }

        /// <summary>
        /// Json.NET leaves Detail out of the output when it is null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Detail { get; set; }
    }
}
