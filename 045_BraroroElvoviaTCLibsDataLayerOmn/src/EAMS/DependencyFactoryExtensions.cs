/*
 * Registers the EAMS/GIS alignment-status data layer. The mapper configuration is a singleton,
 * while the provider, insert, update, delete and three read queries use plain RegisterType. Most
 * registrations carry named keys that EAMSProvider passes back when it resolves them.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.EAMS;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    #region DIConfig

    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerEamsGisAlignment(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, EamsGisAlignmentStatusMappings>(typeof(EamsGisAlignmentStatusMappings).FullName);

            // Each key string equals its class name, because EAMSProvider resolves with
            // nameof(ClassName). If a class is renamed without changing its key here, resolution
            // by name fails.
            dependencyFactory.RegisterType<IUpdateCommand<EamsGisAlignmentStatusDto>, EamsGisAlignmentStatusUpdate>("EamsGisAlignmentStatusUpdate");
            // The provider is keyed Omnia, the same key the dynamic content provider uses in its
            // own registration.
            dependencyFactory.RegisterType<IEAMSProvider, EAMSProvider>("Omnia");
            // The insert command has no key, and EAMSProvider.Insert resolves it without one;
            // adding a key here would break that lookup.
            dependencyFactory.RegisterType<IEamsGisAlignmentStatusInsert<EamsGisAlignmentStatusDto>, EamsGisAlignmentStatusInsert>();
            dependencyFactory.RegisterType<IEamsGisAlignmentStatusSelect, EamsGisAlignmentStatusSelect>("EamsGisAlignmentStatusSelect");
            dependencyFactory.RegisterType<IDeleteCommand<EamsGisAlignmentStatusDto>, EamsGisAlignmentStatusDeleteByAlignmentStatusId>("EamsGisAlignmentStatusDeleteByAlignmentStatusId");
            dependencyFactory.RegisterType<IEamsGisAlignmentStatusWithWhereClause, EamsGisAlignmentStatusWithWhereClause>("EamsGisAlignmentStatusWithWhereClause");
            dependencyFactory.RegisterType<IEamsGisAssetIncidentIdSelect, EamsGisAssetIncidentIdSelect>("EamsGisAssetIncidentIdSelect");
            return dependencyFactory;
        }
    }

    #endregion DIConfig
}
