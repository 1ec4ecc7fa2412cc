/*
 * Registers the Omnia user data layer: the users mapping config, the user provider and its role,
 * user and area-user queries.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Users;
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerUsers(this IDependencyFactory dependencyFactory)
        {
            // Keyed by full type name so it sits beside the other singleton IMapperConfig
            // registrations.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, UsersMappings>(typeof(UsersMappings).FullName);

            // The provider is registered under its full type name as the key.
            dependencyFactory.RegisterType<IUserProvider, UserProvider>(typeof(UserProvider).FullName);

            dependencyFactory.RegisterType<IUserRolesSelect, UserRolesSelect>();
            dependencyFactory.RegisterType<IUsersSelect, UsersSelect>();
                        
            dependencyFactory.RegisterType<IAreaUsersSelect, AreaUsersSelect>();            

            return dependencyFactory;
        }
    }
}
