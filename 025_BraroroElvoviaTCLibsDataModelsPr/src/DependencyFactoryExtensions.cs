/*
 * UseProtobuf registers the Protobuf mapping configurations and the protocol converter in the
 * dependency factory, then returns the factory so further registrations can be chained. Each
 * mapping class becomes a singleton under the shared IMapperConfig interface, told apart only by
 * its registration name. ProtocolConverter is then registered as the IProtocolConverter singleton,
 * and IProtocolSerializer is bound to that same instance.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    /// <summary>
    /// Protobuf data models dependency factory extensions
    /// </summary>
    public static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Protobuf data models dependency factory. When used, registers Protobuf data models in the dependency factory
        /// </summary>
        public static IDependencyFactory UseProtobuf(this IDependencyFactory dependencyFactory)
        {
            //Register models mappings
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, AlarmsMapping>(nameof(AlarmsMapping));
            // Each name comes from nameof of the mapping class, so the names follow class renames
            // and stay distinct for the nine mappings.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, ArchiveMapping>(nameof(ArchiveMapping));
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, CommonMapping>(nameof(CommonMapping));
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, DiagnosticMapping>(nameof(DiagnosticMapping));
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, OperativeMapping>(nameof(OperativeMapping));
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, EventsMapping>(nameof(EventsMapping));
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, MeasuringMapping>(nameof(MeasuringMapping));
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, MessagingMapping>(nameof(MessagingMapping));
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, NotificationMappings>(nameof(NotificationMappings));

            // Register protocol converter
            dependencyFactory.RegisterTypeAsSingleton<IProtocolConverter, ProtocolConverter>();
            // The delegate ignores its four arguments and resolves IProtocolConverter when it
            // runs, so a request for IProtocolSerializer returns the converter singleton
            // registered above rather than a second ProtocolConverter.
            dependencyFactory.RegisterTypeAsSingleton(typeof(IProtocolSerializer), typeof(ProtocolConverter), (_, __, ___, ____) => dependencyFactory.Resolve<IProtocolConverter>(), null);

            return dependencyFactory;
        }
    }
}
