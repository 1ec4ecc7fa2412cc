/*
 * Registers the Mistic measuring data layer on a dependency factory. The mapping configuration and
 * the measurement provider are registered as singletons; insert commands, select queries, other
 * providers and path commands are then registered as named registrations of shared interfaces. The
 * names act as lookup keys, so several implementations of IMeasurementInsert or IMeasurementSelect
 * can live side by side under different names. Only select names of the form
 * AssetType|DataSourceType|ClassName match the prefix filter in GetMeasuresSelects; the other
 * names do not.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataModels;

    /// <summary>
    /// Provides a set of static methods for <see cref="IDependencyFactory"/> instance.
    /// </summary>
    internal static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Register DataLayer Measuring.
        /// </summary>
        /// <param name="dependencyFactory">The <see cref="IDependencyFactory"/> instance.</param>
        /// <returns>The provided <see cref="IDependencyFactory"/> instance.</returns>
        internal static IDependencyFactory UseDataLayerMeasuring(this IDependencyFactory dependencyFactory)
        {
            // Mappings
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, MeasuringMappings>(typeof(MeasuringMappings).FullName);

            // DataLayer Providers
            dependencyFactory.RegisterTypeAsSingleton<Libs.DataLayer.Measuring.IMeasurementProvider, MeasurementProvider>("Mistic");

            // ICommand
            dependencyFactory.RegisterType<IMeasurementInsert, MeasurementAssignedInsert>("MeasurementAssignedDto");
            // The insert commands are keyed by DTO type names, one per name, from
            // MeasurementAssignedDto above to MeasurementFloatingCarDataDto. All of them use
            // RegisterType rather than the singleton form used for the mapping and the provider.
            dependencyFactory.RegisterType<IMeasurementInsert, MeasurementHarmonizedInsert>("MeasurementHarmonizedDto");
            dependencyFactory.RegisterType<IMeasurementInsert, MeasurementMidTermPredictedInsert>("MeasurementMidTermPredictedDto");
            dependencyFactory.RegisterType<IMeasurementInsert, MeasurementObservedInsert>("MeasurementObservedDto");
            dependencyFactory.RegisterType<IMeasurementInsert, MeasurementPredictedInsert>("MeasurementPredictedDto");
            dependencyFactory.RegisterType<IMeasurementInsert, MeasurementTravelTimeInsert>("MeasurementTravelTimeDto");
            dependencyFactory.RegisterType<IMeasurementInsert, MeasurementVehicleTagInsert>("MeasurementVehicleTagDto");
            dependencyFactory.RegisterType<IMeasurementInsert, PathMeasurementHarmonizedActualInsert>("PathMeasurementHarmonizedActualDto");
            dependencyFactory.RegisterType<IMeasurementInsert, MeasurementJourneyInsert>("MeasurementJourneyDto");
            dependencyFactory.RegisterType<IMeasurementInsert, MeasurementArcInsert>("MeasurementArcDto");
            dependencyFactory.RegisterType<IMeasurementInsert, MeasurementLaneInsert>("MeasurementLaneDto");
            dependencyFactory.RegisterType<IMeasurementInsert, MeasurementFloatingCarDataInsert>("MeasurementFloatingCarDataDto");

            // The floating car data select uses its own generic interface and a key equal to its
            // class name, so it stays apart from the IMeasurementSelect keys below.
            dependencyFactory.RegisterType<IMeasurementFloatingCarDataSelect<MeasurementFloatingCarDataDto>, MeasurementFloatingCarDataSelect>("MeasurementFloatingCarDataSelect");
            dependencyFactory.RegisterType<Braroro.Elvovia.TC.Libs.DataLayer.Measuring.IMeasurementFloatingCarDataProvider, MeasurementFloatingCarDataProvider>("Mistic");

            // ISelects
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementPredictedSelect>("MeasurementPredictedDto");
            // MeasurementArcObsSelect5 is registered twice: here under a DTO name, and again under
            // the composite Arc|Obs key. Only the composite entry matches the prefix filter in
            // GetMeasuresSelects.
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementArcObsSelect5>("MeasurementObservedDto");
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementMidTermPredictedSelect>("MeasurementMidTermPredictedDto");
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementArcHarmSelect5>("MeasurementHarmonizedDto");
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementArcAsnSelect15>("MeasurementAssignedDto");
            // Composite keys are built by string interpolation of the enum values, the same
            // formatting GetMeasuresSelects gets from string.Format, so the two must keep
            // producing identical text. Example: a call for Arc and Asn builds the prefix Arc|Asn
            // and returns both the 15 and the 60 selects registered below.
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementPathObsSelect5>($"{AssetType.StaticPath}|{DataSourceType.Obs}|MeasurementPathObsSelect5");
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementPathPreSelect15>($"{AssetType.StaticPath}|{DataSourceType.Pre}|MeasurementPathPreSelect15");
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementArcObsSelect5>($"{AssetType.Arc}|{DataSourceType.Obs}|MeasurementArcObsSelect5");
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementArcAsnSelect15>($"{AssetType.Arc}|{DataSourceType.Asn}|MeasurementArcAsnSelect15");
            // This is a second select for the same Arc and Asn pair. The trailing class name keeps
            // its key distinct from the 15 entry.
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementArcAsnSelect60>($"{AssetType.Arc}|{DataSourceType.Asn}|MeasurementArcAsnSelect60");
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementArcPreSelect15>($"{AssetType.Arc}|{DataSourceType.Pre}|MeasurementArcPreSelect15");
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementArcHarmSelect5>($"{AssetType.Arc}|{DataSourceType.Harm}|MeasurementArcHarmSelect5");

            dependencyFactory.RegisterType<Braroro.Elvovia.TC.Libs.DataLayer.Measuring.IMeasurementVehicleTagProvider, MeasurementVehicleTagProvider>("Mistic");
            // The vehicle tag select is keyed VehicleTag with no pipe separator, so the prefix
            // search never returns it.
            dependencyFactory.RegisterType<IMeasurementSelect, MeasurementVehicleTagSelect>("VehicleTag");

            // ICommand
            dependencyFactory.RegisterType<ICommand<MeasurementCollectedDto>, MeasurementCollectedInsert>();

            dependencyFactory.RegisterType<Braroro.Elvovia.TC.Libs.DataLayer.Measuring.IMeasurementPathProvider, MeasurementPathProvider>("Mistic");

            // Select paths
            dependencyFactory.RegisterType<IMeasurementInsertPaths<MeasurementPathDto>, MeasurementObservedUpdate5>("MeasurementObservedUpdate5");
            // Path insert commands and path selects are keyed by their class names. Several share
            // the IMeasurementSelectPaths<MeasurementPathDto> interface and differ only by key.
            dependencyFactory.RegisterType<IMeasurementInsertPaths<MeasurementPathDto>, MeasurementPathPre15Update>("MeasurementPathPre15Update");
            dependencyFactory.RegisterType<IMeasurementSelectPaths<MeasurementPathsFromArcsDto>, MeasurementSelectPathsFromArcs>("MeasurementSelectPathsFromArcs");
            dependencyFactory.RegisterType<IMeasurementSelectPaths<MeasurementPathDto>, MeasurementSinglePathSelect>("MeasurementSinglePathSelect");
            dependencyFactory.RegisterType<IMeasurementSelectPaths<MeasurementPathDto>, MeasurementSelectStaticPathTt>("MeasurementSelectStaticPathTt");
            dependencyFactory.RegisterType<IMeasurementSelectPaths<MeasurementPathDto>, MeasurementPathSelect>("MeasurementPathSelect");
            // This key interpolates AssetType.StaticPath followed by _ByGuid, with an underscore
            // instead of the pipe used by the measurement select keys.
            dependencyFactory.RegisterType<IMeasurementSelectPaths<MeasurementNetworkPathDto>, MeasurementPathSelectByGuid>($"{AssetType.StaticPath}_ByGuid");

            // Returning the same factory lets registration calls be chained.
            return dependencyFactory;
        }
    }
}
