/*
 * Maps the "Hosting.Authentication" key of resource_access, which KeycloakParser uses to reach the
 * role list.
 */
namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics.Models
{
    public class ResourceAccessModel
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "Hosting.Authentication")]
        public HostingAuthentication HostingAuth { get; set; }
    }
}
