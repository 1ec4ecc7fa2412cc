/*
 * Has the same signature as IForecastAgent: a read of Forecast models selected by the caller's
 * integer live step code.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    public interface IForecastProvider
    {
        IEnumerable<Forecast> Select(int stepCodeLive);
    }
}
