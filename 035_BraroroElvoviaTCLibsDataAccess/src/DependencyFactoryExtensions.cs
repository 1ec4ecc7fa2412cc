/*
 * Registers the data-access configuration types with the dependency factory and returns the
 * factory for chaining.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataAccess(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterConfig<IDatabaseUseConfig, DatabaseUseConfig>();
            dependencyFactory.RegisterConfig<IDatabaseConfig, DatabaseConfig>();
            // The bulk-command options are the MassiveCommand part of the resolved database
            // config, so they come from the Database section.
            dependencyFactory.RegisterTypeAsSingleton<IMassiveCommandOptions, MassiveCommandOptions>(() =>
                ((IDependencyResolver)dependencyFactory).Resolve<IDatabaseConfig>().MassiveCommand);
            return dependencyFactory;
        }
    }
}
