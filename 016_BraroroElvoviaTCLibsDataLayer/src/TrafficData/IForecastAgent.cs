/*
 * Declares one read of Forecast models, selected by an integer live step code that the caller
 * supplies.
 */
using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    public interface IForecastAgent
    {
        IEnumerable<Forecast> Select(int stepCodeLive);
    }
}
