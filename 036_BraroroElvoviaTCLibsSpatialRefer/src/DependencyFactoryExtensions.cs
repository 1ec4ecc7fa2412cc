/*
 * Registers CoordinateConverter as the ICoordinateConverter implementation and returns the same
 * factory, so that calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;

namespace Braroro.Elvovia.TC.Libs.SpatialReference.ProjNet
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseSpatialReferenceProjNet(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterType<ICoordinateConverter, CoordinateConverter>();

            return dependencyFactory;
        }
    }
}
