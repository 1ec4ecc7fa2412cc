/*
 * Carries a user's account fields. AreaUsersSelect fills in only UserID, so the other fields keep
 * their defaults there.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    public class UserDto
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Password { get; set; }
        public string DefaultPage { get; set; }
        public string WebLanguage { get; set; }
        public int ServerID { get; set; }
        public bool Enabled { get; set; }
        public string EMail { get; set; }
    }
}
