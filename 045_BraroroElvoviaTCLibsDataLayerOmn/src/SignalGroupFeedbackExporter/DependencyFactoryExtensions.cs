/*
 * Registers the Omnia implementations for the signal group feedback exporter. It adds the DataRow
 * mapping configuration as a singleton keyed by full type name, the provider under the name
 * "Omnia", and, unnamed, the three queries the provider takes in its constructor. It returns the
 * same factory for chaining.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.SignalGroupFeedbackExporter
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;

    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerSignalGroupFeedbackExporter(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, SignalGroupFeedbackExporterProviderMappings>(typeof(SignalGroupFeedbackExporterProviderMappings).FullName);
            dependencyFactory.RegisterType<ISignalGroupFeedbackExporterProvider, SignalGroupFeedbackExporterProvider>(nameof(Omnia));

            dependencyFactory.RegisterType<IControllerGuidSelect, ControllerGuidSelect>();
            dependencyFactory.RegisterType<ISignalGroupColorsSelect, SignalGroupColorsSelect>();
            dependencyFactory.RegisterType<IQuery<ControllerSignalGroup>, ControllerSignalGroupsSelect>();
            return dependencyFactory;
        }
    }
}
