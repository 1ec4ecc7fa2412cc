/*
 * Wires up the measurement-station measures data layer on a dependency factory. It registers the
 * mapping configuration as a singleton under its class's full name, the stored-procedure query for
 * measurement data, and the provider under the name "Omnia". It returns the same factory so
 * registrations can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures.Dto;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures.Providers;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerMeasurementStationsMeasures(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, MeasurementStationsMeasuresMappings>(typeof(MeasurementStationsMeasuresMappings).FullName);
            dependencyFactory.RegisterType<IQuery<MeasurementDataDto>, GetMeasurementStationsMeasures>();

            dependencyFactory.RegisterType<IMeasurementStationsMeasuresProvider, MeasurementStationsMeasuresProvider>("Omnia");
            return dependencyFactory;
        }
    }
}
