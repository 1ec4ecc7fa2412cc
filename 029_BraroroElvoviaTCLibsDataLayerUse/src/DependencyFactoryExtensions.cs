/*
 * Registers the user-interface data layer with the dependency factory: the provider and mappings
 * under their class names, the mappings as one shared instance, and the two resolvers unnamed. It
 * then returns the same factory so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UserInterface
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerUserInterface(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterType<IUserInterfaceProvider, UserInterfaceProvider>(nameof(UserInterfaceProvider));
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, UserInterfaceMappings>(nameof(UserInterfaceMappings));
            dependencyFactory.RegisterType<IUserInterfaceMappingResolver, UserInterfaceMappingResolver>();
            dependencyFactory.RegisterType<IUserInterfaceCultureResolver, UserInterfaceCultureResolver>();

            return dependencyFactory;
        }
    }
}
