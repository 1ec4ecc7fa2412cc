/*
 * Turns a DataSourceType into its string name, e.g. DataSourceType.Mistic gives "Mistic".
 */
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic;

public static class RegisterHelper
{
    public static string GetName(DataSourceType dataSourceType)
    {
        // Return
        return $"{dataSourceType}";
    }
}
