/*
 * Hosted service that subscribes the command broker and dispatches each received command to its
 * processor. On execute it subscribes and attaches the handler. The handler finds a registration
 * for the processor interface closed over the command's runtime type, resolves it and calls
 * Process by reflection. Dispose releases the broker and detaches the handler.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using Braroro.Elvovia.Libs.ApplicationCommand;
using Braroro.Elvovia.Libs.DependencyInjection;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.ApplicationCommand
{
    public class CommandListener : HostedServiceBase
    {
        private readonly ICommandBroker commandBroker;
        private readonly IDependencyFactory dependencyFactory;

        protected readonly IPubSubConfig config;

        public CommandListener(ICommandBroker commandBroker, IDependencyFactory dependencyFactory)
        {
            this.commandBroker = commandBroker ?? throw new ArgumentNullException(nameof(commandBroker));
            this.dependencyFactory = dependencyFactory ?? throw new ArgumentNullException(nameof(dependencyFactory));
        }

        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            commandBroker.Name = nameof(CommandListener);
            commandBroker.Subscribe();
            commandBroker.MessageReceived += CommandBrokerMessageReceived;
            // Messages arrive through the event, so there is no long-running work and the task
            // completes at once.
            return Task.CompletedTask;
        }

        private void CommandBrokerMessageReceived(object sender, CommandEventArgs e)
        {
            // Matches exact types only, so a processor registered for a base command type is not
            // found for a derived command.
            Type type = dependencyFactory.Registrations
                .FirstOrDefault(x => x.RegisteredType == typeof(ICommandProcessor<>).MakeGenericType(e.Message.GetType()))?.RegisteredType;

            if (type == null)
            {
                Logger.Info($"Not processor found for command {e.Message.GetType()}");
                return;
            }

            // Resolution can still yield null, so this is checked apart from the registration
            // lookup.
            var processor = dependencyFactory.Resolve(type);

            if (processor == null)
            {
                Logger.Info($"Not processor found for command {e.Message.GetType()}");
                return;
            }

            Logger.Info($"Process command {e.Message.GetType()}");

            // The command type is known only at runtime, so Process is called by reflection, and
            // its exceptions arrive wrapped in TargetInvocationException.
            var proccessMethod = type.GetMethod("Process");
            proccessMethod.Invoke(processor, new object[] { e.Message });
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (commandBroker != null)
            {
                commandBroker.Dispose();
                commandBroker.MessageReceived -= CommandBrokerMessageReceived;
            }
        }
    }
}
