/*
 * Holds the roles array of a resource_access client entry; starts as an empty list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Models
{
    public class HostingAuthentication
    {
        [JsonProperty(PropertyName = "roles")]
        public List<string> Roles { get; set; } = new List<string>();
    }
}
