/*
 * Hosted service that subscribes the command broker when it starts and hands each received command
 * to a processor found among the dependency registrations. It picks the processor type by the
 * command's runtime type, resolves an instance and calls its Process method by reflection.
 * Unmatched or unresolvable commands are only logged.
 */
using Braroro.Elvovia.Libs.ApplicationCommand;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.PubSub.ApplicationCommand;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.PubSub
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

		/// <summary>
		/// Returns at once without awaiting anything, because listening goes on through the
		/// MessageReceived event rather than in a loop here.
		/// </summary>
		protected override Task ExecuteAsync(CancellationToken cancellationToken)
		{
			commandBroker.Name = "CommandListener";
			commandBroker.Subscribe();
			commandBroker.MessageReceived += CommandBrokerMessageReceived;

			return Task.CompletedTask;
		}

		private void CommandBrokerMessageReceived(object sender, CommandEventArgs e)
		{
			// Matches on the message's runtime type, not on CommandBase; when several
			// registrations match, only the first one is used.
			var processorType = dependencyFactory.Registrations.FirstOrDefault(x => x.RegisteredType.IsGenericType(typeof(ICommandProcessor<>), e.Message.GetType()))?.RegisteredType;

			if (processorType == null)
			{
				Logger.Info($"Not processor found for command {e.Message.GetType()}");
				return;
			}

			// A registration can match and still resolve to null, and that case is logged like a
			// missing processor.
			var dependency = dependencyFactory.Resolve(processorType);

			if (dependency == null)
			{
				Logger.Info($"Not processor found for command {e.Message.GetType()}");
				return;
			}

			Logger.Info($"Process command {e.Message.GetType()}");

			// Process is looked up by name on the registered type and invoked with the command as
			// its only argument. Any return value is discarded, and an exception thrown inside the
			// processor arrives wrapped in a TargetInvocationException.
			var method = processorType.GetMethod("Process");
			_ = method.Invoke(dependency, new object[] { e.Message });
		}

		/// <summary>
		/// The broker is disposed first and the handler is detached afterwards; both happen only if
		/// the broker is non-null.
		/// </summary>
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
