using System.Collections;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Configurator
{
    /// <summary>
    /// Configurator query filtered by parameter name; its results are untyped.
    /// </summary>
    public interface IConfiguratorSelect
    {
        /// <summary>
        /// Parameter name
        /// </summary>
        string ParamName { get; set; }

        /// <summary>
        /// Execute
        /// </summary>
        IEnumerable Execute();
    }
}
