/*
 * Maps the resource_access entry keyed "Hosting.Authentication"; JsonProperty supplies the dotted
 * key, which is not a valid C# identifier.
 */
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Models
{
    public class ResourceAccessModel
    {
        [JsonProperty(PropertyName = "Hosting.Authentication")]
        public HostingAuthentication HostingAuth { get; set; }
    }
}
