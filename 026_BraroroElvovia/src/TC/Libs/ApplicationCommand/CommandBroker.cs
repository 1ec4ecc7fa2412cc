/*
 * Sends and receives commands on one configured queue through the pub/sub base, stamping outgoing
 * commands and filtering incoming ones.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.ApplicationCommand.Config;
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Libs.PubSub.Config;
using System.Collections.Generic;
using Braroro.Elvovia.Libs.ApplicationCommand;

namespace Braroro.Elvovia.TC.Libs.ApplicationCommand
{
    public sealed class CommandBroker : PubSubBrokerBase<CommandBase, CommandEventArgs>, ICommandBroker
    {
        public CommandBroker(IPubSubClient client, ICommandConfig commandConfig)
            : base(client, commandConfig)
        {
        }

        public bool Subscribe()
        {
            // The cast relies on the base's config being the ICommandConfig passed to the
            // constructor.
            return Subscribe((config as ICommandConfig).Queue);
        }

        public bool Send(CommandBase message)
        {
            // Receivers, IsValid included, use these stamps to drop their own echoes.
            message.CreationTime = Clock.Now;
            message.ProcessId = Application.ProcessId;

            return Send((config as ICommandConfig).Queue, message);
        }

        protected override bool IsValid(CommandBase message)
        {
            // Accepts only non-null commands from another process, created after this broker's
            // connection time.
            return message != null
                    && Application.ProcessId != message.ProcessId
                    && connectionTime != null && connectionTime < message.CreationTime;
        }
    }
}
