/*
 * Registers the REST alarm data layer with the dependency factory, but only when configuration
 * enables the REST database.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.TC.Libs.DataLayer.Rest.Alarms;
using Braroro.Elvovia.TC.Libs.StatusMap;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerRest(this IDependencyFactory dependencyFactory)
        {
            var config = dependencyFactory.Resolve<IDatabaseUseConfig>();
            // A missing config, a null Use list, or no entry equal to "REST" (case-sensitive)
            // leaves the factory untouched.
            if (config?.Use == null || !config.Use.Any(x => x == Constants.Database))
            {
                return dependencyFactory;
            }

            //Setup
            dependencyFactory.RegisterType<IAlarmProvider, AlarmProvider>("AlarmProvider");
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, AlarmMappings>("AlarmMappings");

            dependencyFactory.RegisterConfig<IDataLayerRestConfig, DataLayerRestConfig>();
            dependencyFactory.RegisterType<IInsertCommand, AlarmInsert>();

            // Returns the same factory so calls can be chained.
            return dependencyFactory;
        }
    }
}
