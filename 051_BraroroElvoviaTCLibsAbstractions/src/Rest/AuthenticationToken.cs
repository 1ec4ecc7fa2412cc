/*
 * Carries a token string and an integer expiry value, set through properties.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public class AuthenticationToken
    {
        public string Token { get; set; }

        public int ExpiresIn { get; set; }
        public AuthenticationToken()
        {
        }
    }
}
