/*
 * Wires the service into the dependency container when ServiceProgram starts it. The adapter's
 * configuration is bound to its interface, RabbitMQ client and settings are added, the mapper is
 * registered under its full type name, and the NetCoreServer TCP client and Microsoft REST client
 * helpers are installed. The same configuration class is then bound to IRestClientConfiguration,
 * and finally the adapter is registered as a hosted service so its ExecuteAsync runs after the
 * container is built.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.Mapping;
using Braroro.Elvovia.TC.Libs.Messaging.RabbitMq;
using Braroro.Elvovia.TC.Libs.Messaging.RabbitMq.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Libs.TcpClient.NetCoreServer;
using Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter.Config;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    public sealed class DependencyFactory : DependencyFactoryBase<DependencyFactory>
    {
        #region Methods

        protected override void OnInitialize()
        {
            this.RegisterConfig<IIVRIDispatcherAdapterConfiguration, IVRIDispatcherAdapterConfiguration>();
            RegisterType<IMapperConfig, ServiceRequestMapper>(typeof(ServiceRequestMapper).FullName);
            RegisterType<IRabbitMqClient, RabbitMqClient>();
            this.RegisterConfig<IRabbitMqConfiguration, RabbitMqConfiguration>();
            this.UseNetCoreServerTcpClient();
            // The REST client reads the adapter's own settings (BaseAddress, Timeout...).
            this.UseMicrosoftRestClient();
            this.RegisterConfig<IRestClientConfiguration, IVRIDispatcherAdapterConfiguration>();
            this.RegisterService<IVRIDispatcherAdapter>();
        }

        #endregion
    }
}
