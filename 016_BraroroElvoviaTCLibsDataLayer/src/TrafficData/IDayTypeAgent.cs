using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    /// <summary>
    /// Agent interface
    /// </summary>
    public interface IDayTypeAgent
    {
        /// <summary>
        /// Select all items
        /// </summary>
        IEnumerable<SDayType> Select();
    }

    /// <summary>
    /// Provider interface - one per data store, must be registered when create new data store
    /// </summary>
    public interface IDayTypeProvider
    {
        /// <summary>
        /// Select all items
        /// </summary>
        IEnumerable<SDayType> Select();
    }
}
