/*
 * Data source counterpart of IImpactAreaAgent; its single method is named
 * CalculateImpactedAreasNetwork.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ImpactArea
{
    public interface IImpactAreaProvider
    {
        IReadOnlyList<int> CalculateImpactedAreasNetwork(double lon, double lat, string areaType);
    }
}
