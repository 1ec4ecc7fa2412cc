using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataModels.Geography;

namespace Braroro.Elvovia.TC.Libs.Geography.NetTopologySuite
{
    /// <summary>
    /// Contains extension methods to register instances of <see cref="IGeographyPointSerializer"/> 
    /// </summary>
    public static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Uses <see cref="Braroro.Elvovia.TC.Libs.Geography.NetTopologySuite.GeographyPointSerializer"/> as the implementation of <see cref="IGeographyPointSerializer"/> 
        /// </summary>
        /// <param name="dependencyFactory"></param>
        /// <returns></returns>
        public static IDependencyFactory UseNetTopologySuiteGeoInfo(this IDependencyFactory dependencyFactory)
        {
            // A single shared instance is registered, which works because the serializer keeps no
            // state between calls.
            dependencyFactory.RegisterTypeAsSingleton<IGeographyPointSerializer, GeographyPointSerializer>();

            // Returning the same factory lets registrations be chained in one expression.
            return dependencyFactory;
        }
    }
}
