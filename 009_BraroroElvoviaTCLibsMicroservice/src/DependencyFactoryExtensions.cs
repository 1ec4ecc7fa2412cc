/*
 * Registers the chassis's default libraries on a dependency factory in one fluent chain.
 * UseMicroserviceDefaults first adds the Geography variant of UseNetTopologySuiteGeoInfo by full
 * class name, then calls each Use extension in turn, and each returns the same factory. The
 * serializer and four data layers are not registered at once: AddInitializeAction queues their
 * registrations, and the serializer choice reads the MicroserviceConfig registered earlier in the
 * same chain.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.Net;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient;
using Braroro.Elvovia.TC.Libs.DataLayer.UserInterface;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic;
using Braroro.Elvovia.TC.Libs.DataLayer.Neo;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;
using Braroro.Elvovia.TC.Libs.DataLayer.Rest;
using Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager;
using Braroro.Elvovia.TC.Libs.DataLayer.Translator;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Protobuf;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.SnmpClient.SnmpSharpNet;
using Braroro.Elvovia.TC.Libs.SpatialReference.NetTopologySuite;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.MicroserviceChassis.Config;

namespace Braroro.Elvovia.TC.Libs.MicroserviceChassis
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseMicroserviceDefaults(this IDependencyFactory dependencyFactory)
        {
            // 023's geography point serializer (030) is registered beside 051's (017).
            Geography.NetTopologySuite.DependencyFactoryExtensions.UseNetTopologySuiteGeoInfo(dependencyFactory);

            // UseNetTopologySuiteGeoInfo later in this chain resolves through the SpatialReference
            // using directive, so it is a different method from the Geography one called above.
            // UseDataBase and UseDataModelOptional only queue actions, so their place in the chain
            // sets the order in which those actions are added.
            return dependencyFactory.UseDataAccess()
                .UseDataBase()

                .UseSqlServerClient()
                .UseSqLiteClient()
                .UsePostgreSqlClient()
                .UseDataModelOptional()
                .UsePubSub()
                .UseMessageBroker()
                .UseMemoryStorage()
                .UseStackExchange()
                .UseStatusMap()
                .UseDataLayer()
                .UseDataLayerRest()
                .UseDataLayerUserInterface()
                .UseDataLayerTranslations()
                .UseNetTopologySuiteGeoInfo()
                .UseSnmpClient()
                .UseNet()
                ;
        }

        public static IDependencyFactory UseDataModelOptional(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterConfig<IMicroserviceConfig, MicroserviceConfig>();

            // The config is resolved inside the action rather than at registration, so the switch
            // sees the value that is available when initialize actions run.
            dependencyFactory.AddInitializeAction(() =>
            {
                switch (dependencyFactory.Resolve<IMicroserviceConfig>()?.SerializationType)
                {
                    case SerializationType.DataModelSerialiation:
                        dependencyFactory.UseProtocolSerializer();
                        break;
                    case SerializationType.None:
                        dependencyFactory.UseProtocolSerializerBase();
                        break;
                    // This branch covers Protobuf, a null config, and a property left at 0, which
                    // names no enum member. For example, a SerializationType of 0 matches no case
                    // and ends in UseProtobuf.
                    default:
                        dependencyFactory.UseProtobuf();
                        break;
                }
            });

            return dependencyFactory;
        }

        /// <summary>
        /// Queues the Omnia, Mistic, Neo and StrategyManager data layer registrations as one
        /// initialize action, called in that order.
        /// </summary>
        private static IDependencyFactory UseDataBase(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.AddInitializeAction(() =>
            {
                dependencyFactory.UseDataLayerOmnia();
                dependencyFactory.UseDataLayerMistic();
                dependencyFactory.UseDataLayerNeo();
                dependencyFactory.UseDataLayerStrategyManager();
            });

            return dependencyFactory;
        }
    }
}
