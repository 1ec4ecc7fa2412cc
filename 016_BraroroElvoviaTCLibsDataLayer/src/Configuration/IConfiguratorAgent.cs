
/*
 * Looks up a single network parameter value, as a string, by name.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Configuration
{
    public interface IConfiguratorAgent
    {
        string SelectNetworkParameter(string paramName);
    }
}
