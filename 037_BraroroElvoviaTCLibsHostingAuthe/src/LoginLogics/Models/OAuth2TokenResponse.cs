/*
 * Fields of an OAuth2 token endpoint JSON response, named in snake_case to match its keys; both
 * parsers read only access_token.
 */
namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics.Models
{
    public class OAuth2TokenResponse
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public int refresh_expires_in { get; set; }
        public string refresh_token { get; set; }
        public string token_type { get; set; }
        public string session_state { get; set; }
    }
}
