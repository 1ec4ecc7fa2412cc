/*
 * Holds the database name shared by the provider registration and the translation query.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Translator
{
    public static class Constants
    {
        public const string Database = "Translations";
    }
}
