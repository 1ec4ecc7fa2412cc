
/*
 * Data source contract returning a named network parameter's value as a string.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Configuration
{
    public interface IConfiguratorProvider
    {
        string SelectNetworkParameter(string paramName);
    }
}
