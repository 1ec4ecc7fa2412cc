using System.Collections;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    /// <summary>
    ///     This interface is used for select EamsGisAssetAssetIncidentId
    /// </summary>
    public interface IEamsGisAssetIncidentIdSelect
    {
        /// <summary>
        ///     Executes select.
        /// </summary>
        IEnumerable Execute();
    }
}
