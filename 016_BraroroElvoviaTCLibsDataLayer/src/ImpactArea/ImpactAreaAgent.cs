/*
 * Works out which areas a point, given as longitude and latitude, falls into for one area type by
 * merging the area ids returned by every impact-area provider.
 */
using static Braroro.Elvovia.TC.Libs.Abstractions.Extensions.IEnumerableTExtensions;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataLayer.ImpactArea;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ImpactArea
{
    public class ImpactAreaAgent : IImpactAreaAgent
    {
        #region Data Members

        private readonly IDataProviderManager providerManager;
        #endregion

        #region Public

        public ImpactAreaAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager;
        }

        public IReadOnlyList<int> CalculateImpactedAreas(double lon, double lat, string areaType)
        {
            // Ids from all providers pass through ToHashSet before ToList, so an area reported by
            // several providers appears only once in the result.
            return providerManager.GetProviders<IImpactAreaProvider>()
                .SelectMany(p => p.CalculateImpactedAreasNetwork(lon, lat, areaType)).ToHashSet().ToList();
        }

        #endregion
    }
}
