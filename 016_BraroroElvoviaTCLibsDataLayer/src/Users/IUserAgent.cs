/*
 * Declares three user lookups: one user by username, all users as a sequence, and the users of one
 * area id as a read-only list.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Users
{
    public interface IUserAgent
    {
        User Select(string username);
        IEnumerable<User> Select();

        IReadOnlyList<User> SelectAreaUsers(int areaId);
    }
}
