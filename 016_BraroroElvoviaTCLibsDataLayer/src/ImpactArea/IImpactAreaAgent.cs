/*
 * Returns a read-only list of integers for a longitude, latitude and area type.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ImpactArea
{
   public interface IImpactAreaAgent
   {
       IReadOnlyList<int> CalculateImpactedAreas(double lon, double lat, string areaType);
   }
}
