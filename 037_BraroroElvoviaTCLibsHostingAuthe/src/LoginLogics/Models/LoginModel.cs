/*
 * Credentials that each ILoginManager.Login reads, by Username and Password.
 */
namespace Braroro.Elvovia.TC.Libs.Hosting.Authentication.LoginLogics.Models
{
    public class LoginModel
    {
        public string Username { get; set; }

        public string Password { get; set; }
    }
}
