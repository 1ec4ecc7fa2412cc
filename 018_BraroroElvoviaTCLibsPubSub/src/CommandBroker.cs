/*
 * Sends and receives commands as binary messages on the single queue named by the command config,
 * using the injected serializer for both directions. Send stamps each outgoing command with the
 * current time and this process's id. IsValid checks those stamps on incoming commands, so a
 * process ignores the commands it sent itself and any created before its connection time.
 */
using Braroro.Elvovia.Libs.ApplicationCommand;
using Braroro.Elvovia.Libs.PubSub.ApplicationCommand;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using System;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
	public sealed class CommandBroker : PubSubBrokerBase<CommandBase, CommandEventArgs>, ICommandBroker
	{
		private readonly ICommandConfig commandConfig;
		private readonly IBinarySerializer serializer;

		public CommandBroker(IPubSubClient client, IPubSubConfig config, ICommandConfig commandConfig, IBinarySerializer serializer) : base(client, config, false)
		{
			this.commandConfig = commandConfig ?? throw new ArgumentNullException(nameof(commandConfig));
			this.serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
		}

		public bool Subscribe()
		{
			return Subscribe(commandConfig.Queue);
		}

		public bool Send(CommandBase message)
		{
			message.CreationTime = Clock.Now;
			message.ProcessId = Application.ProcessId;

			return Send(commandConfig.Queue, message);
		}

		protected override byte[] OnSerialize(CommandBase message)
		{
			return serializer.Serialize<CommandBase>(message);
		}

		protected override CommandBase OnDeserialize(byte[] message)
		{
			return ((ISerializer<byte[]>)serializer).Deserialize<CommandBase>(message);
		}

		protected override bool IsValid(CommandBase message)
		{
			// The time check is strict: a command from another process created exactly at
			// connectionTime is dropped, as is any command carrying this process's own id,
			// whatever its time.
			return message != null && Application.ProcessId != message.ProcessId && this.connectionTime < message.CreationTime;
		}
	}
}
