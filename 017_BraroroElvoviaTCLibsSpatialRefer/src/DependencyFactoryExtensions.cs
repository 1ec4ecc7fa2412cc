/*
 * Extension that registers GeographyPointSerializer as the singleton implementation of
 * IGeographyPointSerializer on a dependency factory.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;

namespace Braroro.Elvovia.TC.Libs.SpatialReference.NetTopologySuite
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseNetTopologySuiteGeoInfo(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IGeographyPointSerializer, GeographyPointSerializer>();
            // Returns the same factory instance so that further registrations can be chained.
            return dependencyFactory;
        }
    }
}
