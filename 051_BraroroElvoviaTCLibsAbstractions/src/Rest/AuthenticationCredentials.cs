/*
 * Mutable username and password pair, filled through setters after parameterless construction.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public class AuthenticationCredentials
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public AuthenticationCredentials()
        {

        }
    }
}
