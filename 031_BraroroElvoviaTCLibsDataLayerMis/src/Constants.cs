/*
 * Holds the database name that the archive queries and commands assign to their link.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic
{
    public static class Constants
    {
        public const string Database = "Mistic";
    }
}
