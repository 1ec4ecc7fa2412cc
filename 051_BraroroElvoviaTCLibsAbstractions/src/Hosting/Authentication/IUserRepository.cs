/*
 * Looks up a User by username through Select.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Hosting.Authentication
{
    public interface IUserRepository
    {
        User Select(string username);
    }
}
