/*
 * Finds which areas a longitude/latitude point falls in for a given area type by running the
 * impact-area query and keeping only each row's area id.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.ImpactArea;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ImpactArea {
    public class ImpactAreaProvider : IImpactAreaProvider {
        private readonly IDependencyResolver dependencyResolver;

        public ImpactAreaProvider(IDependencyResolver dependencyResolver) {
            this.dependencyResolver = dependencyResolver ??
                throw new ArgumentNullException(nameof(dependencyResolver));
        }

        public IReadOnlyList<int> CalculateImpactedAreasNetwork(double lon, double lat, string areaType) {
            // The query is resolved on each call rather than injected once, because its inputs are
            // settable properties on the query object.
            var query = dependencyResolver.Resolve<ISelectImpactedArea>();
            query.Lon = lon;
            query.Lat = lat;
            query.AreaType = areaType;
            // ToList materialises the ids, and no rows give an empty list.
            return query.Execute().Select(d => d.AreaId).ToList();
        }
    }
}
