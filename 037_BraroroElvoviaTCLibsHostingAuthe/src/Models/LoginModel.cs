/*
 * Username and password submitted to ILoginManager.Login.
 */
namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.Models
{
    public class LoginModel
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
