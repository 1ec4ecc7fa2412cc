/*
 * Registers the profiler-manager data-layer services with the dependency factory and returns the
 * same factory so calls can be chained. Profile selects, massive upserts and considered-asset
 * selects are each registered under a shared interface with a pipe-separated name.
 * DependencyResolverExtensions later scans these registrations and resolves every one whose name
 * begins with the requested asset type and data source. The name layout here therefore decides
 * which implementations a caller gets.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.Abstractions.Util;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.ProfilerManager;
    using Braroro.Elvovia.TC.Libs.DataModels;
    using Braroro.Elvovia.Libs.DependencyInjection;

    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerProfilerManager(
            this IDependencyFactory dependencyFactory)
        {
            // Singleton mapping configuration named by its full type name, which keeps it apart
            // from other named IMapperConfig registrations.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, ProfilerManagerMappings>(typeof(ProfilerManagerMappings).FullName);
            dependencyFactory.RegisterType<IDateRangeDayTypeSelect, DateRangeDayTypeSelect>();
            dependencyFactory.RegisterType<IProfilerDayTypeProvider, DayTypeProvider>(typeof(DayTypeProvider).FullName);
            dependencyFactory.RegisterType<IProfilerDayTypeAgent, ProfilerDayTypeAgent>();
            dependencyFactory.RegisterType<IProfilerProfileAgent, ProfilerProfileAgent>();
            // One shared ProfileProvider, registered as a singleton under the name Mistic.
            dependencyFactory.RegisterTypeAsSingleton<IProfilerProfileProvider, ProfileProvider>("Mistic");

            // Keys follow asset|source|class. GetProfileSelects matches the first two parts
            // followed by a pipe, so the class name only keeps keys distinct and every select
            // registered for a pair is resolved; for example, Link and Asn yield
            // ArcProfileSelectAsn.
            dependencyFactory.RegisterType<IProfileSelect, ArcProfileSelectAsn>($"{AssetType.Link}|{DataSourceType.Asn}|{nameof(ArcProfileSelectAsn)}");
            dependencyFactory.RegisterType<IProfileSelect, ArcProfileSelectClass>($"{AssetType.Link}|{DataSourceType.Vehicles}|{nameof(ArcProfileSelectClass)}");
            dependencyFactory.RegisterType<IProfileSelect, ArcProfileSelectDes>($"{AssetType.Link}|{DataSourceType.FuturePredicted}|{nameof(ArcProfileSelectDes)}");
            dependencyFactory.RegisterType<IProfileSelect, ArcProfileSelectHarm>($"{AssetType.Link}|{DataSourceType.Measurements}|{nameof(ArcProfileSelectHarm)}");
            dependencyFactory.RegisterType<IProfileSelect, ArcProfileSelectObs>($"{AssetType.Link}|{DataSourceType.Observations}|{nameof(ArcProfileSelectObs)}");
            dependencyFactory.RegisterType<IProfileSelect, ArcProfileSelectPre>($"{AssetType.Link}|{DataSourceType.ShortTermPredicted}|{nameof(ArcProfileSelectPre)}");
            // The same Pre class serves both short-term predicted sources, and the keys still
            // differ because the source name is part of them.
            dependencyFactory.RegisterType<IProfileSelect, ArcProfileSelectPre>($"{AssetType.Link}|{DataSourceType.ShortTermPredicted2}|{nameof(ArcProfileSelectPre)}");

            dependencyFactory.RegisterType<IProfileSelect, PathProfileSelectAsn>($"{AssetType.Branch}|{DataSourceType.Asn}|{nameof(PathProfileSelectAsn)}");
            dependencyFactory.RegisterType<IProfileSelect, PathProfileSelectClass>($"{AssetType.Branch}|{DataSourceType.Vehicles}|{nameof(PathProfileSelectClass)}");
            dependencyFactory.RegisterType<IProfileSelect, PathProfileSelectDes>($"{AssetType.Branch}|{DataSourceType.FuturePredicted}|{nameof(PathProfileSelectDes)}");
            dependencyFactory.RegisterType<IProfileSelect, PathProfileSelectHarm>($"{AssetType.Branch}|{DataSourceType.Measurements}|{nameof(PathProfileSelectHarm)}");
            dependencyFactory.RegisterType<IProfileSelect, PathProfileSelectObs>($"{AssetType.Branch}|{DataSourceType.Observations}|{nameof(PathProfileSelectObs)}");
            dependencyFactory.RegisterType<IProfileSelect, PathProfileSelectPre>($"{AssetType.Branch}|{DataSourceType.ShortTermPredicted}|{nameof(PathProfileSelectPre)}");
            dependencyFactory.RegisterType<IProfileSelect, PathProfileSelectPre>($"{AssetType.Branch}|{DataSourceType.ShortTermPredicted2}|{nameof(PathProfileSelectPre)}");

            // The third part is the interval in minutes, which GetProfileUpsertsMassive matches
            // whole: Link, Asn and 15 resolve this class, while Link, Asn and 5 resolve nothing.
            dependencyFactory.RegisterType<IProfileUpsertMassive, ArcProfileMassiveUpsertAsn15>($"{AssetType.Link}|{DataSourceType.Asn}|15|{nameof(ArcProfileMassiveUpsertAsn15)}");

            // Among these registrations, branch paths get a massive upsert only for Observations
            // at a 5-minute interval.
            dependencyFactory.RegisterType<IProfileUpsertMassive, PathProfileMassiveUpsertObs5>($"{AssetType.Branch}|{DataSourceType.Observations}|5|{nameof(PathProfileMassiveUpsertObs5)}");

            // Considered-asset selects are matched by a plain prefix of asset and source with no
            // trailing pipe, so this key is found for Link and Asn.
            dependencyFactory.RegisterType<IConsideredAssetsSelect, ArcConsideredAssetsSelectAsn15>($"{AssetType.Link}|{DataSourceType.Asn}|{nameof(ArcConsideredAssetsSelectAsn15)}");

            return dependencyFactory;
        }
    }
}
