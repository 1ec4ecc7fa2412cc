/*
 * Registers the LCS engine part of the Mistic data layer. The mapping and provider are singletons;
 * a select, an insert, four updates and a delete use RegisterType. Every registration is named by
 * its class's full type name. The method repeats the Mistic check from UseDataLayerMistic, so when
 * reached through that method the check passes. Called on its own, it registers nothing unless the
 * Use list names Mistic.
 */
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Config;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerLCSEngine(this IDependencyFactory dependencyFactory)
        {
            var useConfig = dependencyFactory.Resolve<IDatabaseUseConfig>();

            if (useConfig?.Use == null || !useConfig.Use.Any(x => x == DataSourceType.Mistic.ToString()))
                return dependencyFactory;

            // Mapping
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, LCSEngineMappings>(typeof(LCSEngineMappings).FullName);

            // Provider
            dependencyFactory.RegisterTypeAsSingleton<ILCSEngineProvider, LCSEngineProvider>(typeof(LCSEngineProvider).FullName);
            
            // Queries
            dependencyFactory.RegisterType<IQuery<LCSDTO>, LCSSelect>(typeof(LCSSelect).FullName);

            // Inserts
            dependencyFactory.RegisterType<IInsertCommand<LCSSystemDTO>, LCSInsert>(typeof(LCSInsert).FullName);

            // Updates
            dependencyFactory.RegisterType<IUpdateCommand<LCSSystemDTO>, LCSSystemUpdate>(typeof(LCSSystemUpdate).FullName);
            // All four update commands share the service type IUpdateCommand<LCSSystemDTO>, and
            // only the name key tells them apart. Callers must resolve with the implementing
            // class's full name, such as typeof(LCSSystemLockUpdate).FullName.
            dependencyFactory.RegisterType<IUpdateCommand<LCSSystemDTO>, LCSSystemLockUpdate>(typeof(LCSSystemLockUpdate).FullName);
            dependencyFactory.RegisterType<IUpdateCommand<LCSSystemDTO>, LCSSystemLockItemUpdate>(typeof(LCSSystemLockItemUpdate).FullName);
            dependencyFactory.RegisterType<IUpdateCommand<LCSSystemDTO>, LCSSystemUnlockItemUpdate>(typeof(LCSSystemUnlockItemUpdate).FullName);

            // Deletes
            dependencyFactory.RegisterType<IDeleteCommand<LCSGroupDto>, LCSGroupDelete>(typeof(LCSGroupDelete).FullName);

            // Return
            return dependencyFactory;
        }
    }
}
