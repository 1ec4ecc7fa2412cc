/*
 * Plain serializable record of a user: id, name, a Password string, e-mail and a list of Role
 * entries.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class User
    {
        public int UserId { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public List<Role> Roles { get; set; }

        public string EMail { get; set; }
    }
}
