/*
 * Declares a single lookup that resolves a TomTom measure to its arc, returned as an Asset.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Managers
{
    public interface IArcManager
    {
        Asset GetArc(TomTomMeasure measure);
    }
}
