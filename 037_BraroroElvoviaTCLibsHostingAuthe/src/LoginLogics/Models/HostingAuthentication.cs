/*
 * JSON shape of one client's entry under the token's resource_access claim; its roles list
 * defaults to empty.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics.Models
{
    public class HostingAuthentication
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "roles")]
        public List<string> Roles { get; set; } = new List<string>();
    }
}
