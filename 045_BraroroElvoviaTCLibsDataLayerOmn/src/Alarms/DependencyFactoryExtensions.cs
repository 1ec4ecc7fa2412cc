/*
 * Registers the alarm data-layer types with the dependency factory. The mapping configuration is a
 * singleton, the provider is keyed by the database name, and each select, update and insert class
 * is keyed by its own class name. Several classes share IAlarmSelect, IAlarmUpdate, IAlarmInsert
 * or IUpdateCommand<AlarmDto>, so the name is what tells them apart when they are resolved. The
 * parameter, severity, system code and VMS id queries are registered without a name.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms.ValueResolver;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    internal static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Returns the same factory it was given, so registrations can be chained.
        /// </summary>
        internal static IDependencyFactory UseDataLayerAlarms(this IDependencyFactory dependencyFactory)
        {
            // As a singleton keyed by its full type name, one AlarmMappings instance serves every
            // resolution under that key.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, AlarmMappings>(typeof(AlarmMappings).FullName);
            // The provider's key is Omnia.Constants.Database, that is "Omnia".
            dependencyFactory.RegisterType<IAlarmProvider, AlarmProvider>(Omnia.Constants.Database);

            // Each select is keyed by nameof, so renaming a class changes the key its callers must
            // resolve.
            dependencyFactory.RegisterType<IAlarmSelect, CurrentAlarmSelect>(nameof(CurrentAlarmSelect));
            dependencyFactory.RegisterType<IAlarmSelect, DataLakeAlarmSelect>(nameof(DataLakeAlarmSelect));
            dependencyFactory.RegisterType<IAlarmSelect, DataLakeControllerAlarmSelect>(nameof(DataLakeControllerAlarmSelect));
            dependencyFactory.RegisterType<IAlarmSelect, ClosedAlarmSelect>(nameof(ClosedAlarmSelect));
            dependencyFactory.RegisterType<IAlarmSelect, AlarmAllIdSelect>(nameof(AlarmAllIdSelect));
            dependencyFactory.RegisterType<IAlarmSelect, AlarmCodeDescriptionSelect>(nameof(AlarmCodeDescriptionSelect));
            dependencyFactory.RegisterType<IAlarmSelect, ControllerAlarmCodeDescriptionSelect>(nameof(ControllerAlarmCodeDescriptionSelect));
            dependencyFactory.RegisterType<IAlarmSelect, AlarmBlockSelect>(nameof(AlarmBlockSelect));
            dependencyFactory.RegisterType<IParameterSelect, ParameterSelect>();
            dependencyFactory.RegisterType<IAlarmSelect, AlarmGetCreateServiceRequest>(nameof(AlarmGetCreateServiceRequest));
            
            // AlarmEndTimeUpdate and AlarmCountUpdate are each registered under two interfaces
            // with the same key, so either interface resolves them.
            dependencyFactory.RegisterType<IUpdateCommand<AlarmDto>, AlarmEndTimeUpdate>(nameof(AlarmEndTimeUpdate));
            dependencyFactory.RegisterType<IAlarmUpdate, AlarmEndTimeUpdate>(nameof(AlarmEndTimeUpdate));
            dependencyFactory.RegisterType<IUpdateCommand<AlarmDto>, AlarmCountUpdate>(nameof(AlarmCountUpdate));
            dependencyFactory.RegisterType<IAlarmUpdate, AlarmCountUpdate>(nameof(AlarmCountUpdate));
            dependencyFactory.RegisterType<IAlarmUpdate, AlarmBlockUpdate>(nameof(AlarmBlockUpdate));

            dependencyFactory.RegisterType<IAlarmInsert, AlarmIdInsert>(nameof(AlarmIdInsert));
            dependencyFactory.RegisterType<IAlarmInsert, AlarmInstancesInsert>(nameof(AlarmInstancesInsert));
            dependencyFactory.RegisterType<IParameterInsert, ParameterInsert>();

            // These query interfaces each have a single registration here and are resolved without
            // a name.
            dependencyFactory.RegisterType<ISystemAlarmCodesSelect, SystemAlarmCodesSelect>();
            dependencyFactory.RegisterType<IVmsIdSelect, VmsIdSelect>();
            dependencyFactory.RegisterType<IAlarmSeveritySelect, AlarmSeveritySelect>();

            return dependencyFactory;
        }
    }
}
