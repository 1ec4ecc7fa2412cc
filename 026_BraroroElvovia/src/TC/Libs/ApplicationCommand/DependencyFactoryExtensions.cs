/*
 * Registers command support in the container. The config is registered at once. The broker and
 * listener are registered later, and only if the config says it is enabled. Processors are added
 * one per command type.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.ApplicationCommand.Config;
using Braroro.Elvovia.Libs.ApplicationCommand;
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.ApplicationCommand
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseApplicationCommand(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterConfig<ICommandConfig, CommandConfig>();
            dependencyFactory.AddInitializeAction(() =>
            {
                // Deferred because the config must be resolved first; when IsEnabled is false,
                // neither the broker nor the listener is registered.
                var config = dependencyFactory.Resolve<ICommandConfig>();

                if (config.IsEnabled)
                {
                    dependencyFactory.RegisterTypeAsSingleton<ICommandBroker, CommandBroker>();
                    dependencyFactory.RegisterService<CommandListener>();
                }
            });

            return dependencyFactory;
        }

        public static void RegisterCommandProcessor<TProcessor, TCommand>(this IDependencyFactory dependencyFactory)
            where TProcessor : class, ICommandProcessor<TCommand>
            where TCommand : CommandBase
        {
            // Registers under ICommandProcessor<TCommand>, the exact key the listener looks up for
            // a command of runtime type TCommand.
            dependencyFactory.RegisterTypeAsSingleton<ICommandProcessor<TCommand>, TProcessor>();
        }
    }
}
