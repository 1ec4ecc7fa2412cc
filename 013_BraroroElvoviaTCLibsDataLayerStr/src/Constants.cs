/*
 * Names the database that the queries target and that registration checks for.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager
{
    public static class Constants
    {
        public const string Database = "StrategyManager";
    }
}
