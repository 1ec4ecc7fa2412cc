/*
 * Registers this data layer's measurement services in the dependency factory: a mapper
 * configuration, a measurement provider, then insert and select commands, each under a name. The
 * names for inserts and selects come from RegisterHelper.GetName and must match, key for key, the
 * names DependencyResolverExtensions builds at resolve time. A command registered under a name
 * that no resolve path produces can only be reached by asking for that exact name. The factory is
 * returned so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    internal static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Call this once during container setup, before anything resolves an IMeasurementInsert or
        /// IMeasurementSelect by name. Registering the same interface and name twice would leave
        /// which one wins up to the factory.
        /// </summary>
        internal static IDependencyFactory UseDataLayerMeasuring(this IDependencyFactory dependencyFactory)
        {
            // The mapper configuration is a singleton keyed by the full type name of
            // MeasuringMappings, so it can sit beside other IMapperConfig registrations without a
            // name clash.
            dependencyFactory.RegisterTypeAsSingleton<TC.Libs.Abstractions.Mapping.IMapperConfig, MeasuringMappings>(typeof(MeasuringMappings).FullName);
            // The provider is registered under the literal name "Omnia" and has to be resolved by
            // that same name.
            dependencyFactory.RegisterType<IMeasurementProvider, MeasurementProvider>("Omnia");

            // ***** Insert
            dependencyFactory.RegisterType<IMeasurementInsert, ControllerCyclesMeasurementInsert>(RegisterHelper.GetName(AssetType.Controller, false));
            // Inserts are keyed by asset type plus the measurement's classified flag. For example,
            // a Detector measurement with IsClassified false resolves to
            // DetectorMeasurementInsert, and one with IsClassified true resolves to
            // DetectorMeasurementClassifiedInsert.
            dependencyFactory.RegisterType<IMeasurementInsert, DetectorMeasurementInsert>(RegisterHelper.GetName(AssetType.Detector, false));
            dependencyFactory.RegisterType<IMeasurementInsert, EnvironmentMeasurementInsert>(RegisterHelper.GetName(AssetType.EnvironmentSensor, false));
            dependencyFactory.RegisterType<IMeasurementInsert, LprUnitViolationInsert>(RegisterHelper.GetName(AssetType.LprUnit, false));
            dependencyFactory.RegisterType<IMeasurementInsert, ParkingHouseMeasurementInsert>(RegisterHelper.GetName(AssetType.ParkingHouse, false));
            dependencyFactory.RegisterType<IMeasurementInsert, ParkingSignMeasurementInsert>(RegisterHelper.GetName(AssetType.ParkingSign, false));
            dependencyFactory.RegisterType<IMeasurementInsert, StationMeasurementInsert>(RegisterHelper.GetName(AssetType.DetectionStation, false));
            dependencyFactory.RegisterType<IMeasurementInsert, DetectorMeasurementClassifiedInsert>(RegisterHelper.GetName(AssetType.Detector, true));
            dependencyFactory.RegisterType<IMeasurementInsert, StationMeasurementClassifiedInsert>(RegisterHelper.GetName(AssetType.DetectionStation, true));
            // For SignalGroup, the key depends on the first sample instead of the classified flag.
            // A sample that is not a string value uses this short key.
            dependencyFactory.RegisterType<IMeasurementInsert, SignalGroupGreenSplitsMeasurementInsert>(RegisterHelper.GetName(AssetType.SignalGroup));
            // A string sample with Period 0 resolves to the status insert. It is the only insert
            // here registered as a singleton, so every resolve shares one instance.
            dependencyFactory.RegisterTypeAsSingleton<IMeasurementInsert, SignalGroupStatusMeasurementInsert>(RegisterHelper.GetName(AssetType.SignalGroup, SampleType.MeasuredValueAsString, false));
            // A string sample with a non-zero Period resolves to the period insert.
            dependencyFactory.RegisterType<IMeasurementInsert, SignalGroupPeriodMeasurementInsert>(RegisterHelper.GetName(AssetType.SignalGroup, SampleType.MeasuredValueAsString, true));

            // ***** Select
            dependencyFactory.RegisterType<IMeasurementSelect, DetectorMeasurementSelect>(RegisterHelper.GetName(AssetType.Detector, "ById"));
            // Selects are keyed by asset type plus "ById" or "ByGuid". These suffixes are the
            // literals that ResolveSelect passes for its byId and byGuid flags.
            dependencyFactory.RegisterType<IMeasurementSelect, EnvironmentMeasurementSelect>(RegisterHelper.GetName(AssetType.EnvironmentSensor, "ById"));
            dependencyFactory.RegisterType<IMeasurementSelect, ParkingHouseMeasurementSelect>(RegisterHelper.GetName(AssetType.ParkingHouse, "ById"));
            dependencyFactory.RegisterType<IMeasurementSelect, ParkingSignMeasurementSelect>(RegisterHelper.GetName(AssetType.ParkingSign, "ById"));
            dependencyFactory.RegisterType<IMeasurementSelect, StationMeasurementSelect>(RegisterHelper.GetName(AssetType.DetectionStation, "ById"));
            dependencyFactory.RegisterType<IMeasurementSelect, LprUnitViolationSelect>(RegisterHelper.GetName(AssetType.LprUnit, "ById"));

            // The ByGuid variants look data up by an asset GUID rather than by a numeric id.
            dependencyFactory.RegisterType<IMeasurementSelect, DetectorTrafficMeasurementSelectByGuid>(RegisterHelper.GetName(AssetType.Detector, "ByGuid"));
            dependencyFactory.RegisterType<IMeasurementSelect, EnvironmentMeasurementSelectByGuid>(RegisterHelper.GetName(AssetType.EnvironmentSensor, "ByGuid"));
            dependencyFactory.RegisterType<IMeasurementSelect, ParkingHouseMeasurementSelectByGuid>(RegisterHelper.GetName(AssetType.ParkingHouse, "ByGuid"));
            dependencyFactory.RegisterType<IMeasurementSelect, ParkingSignMeasurementSelectByGuid>(RegisterHelper.GetName(AssetType.ParkingSign, "ByGuid"));
            dependencyFactory.RegisterType<IMeasurementSelect, StationMeasurementSelectByGuid>(RegisterHelper.GetName(AssetType.DetectionStation, "ByGuid"));
            dependencyFactory.RegisterType<IMeasurementSelect, LprUnitViolationSelectByGuid>(RegisterHelper.GetName(AssetType.LprUnit, "ByGuid"));

            // This select has a plain literal name and no asset type, so only
            // ResolveSelect(string) with exactly this name can reach it.
            dependencyFactory.RegisterType<IMeasurementSelect, DataLakeMeasurementSelect>("DataLakeMeasurementSelect");

            return dependencyFactory;
        }
    }
}
