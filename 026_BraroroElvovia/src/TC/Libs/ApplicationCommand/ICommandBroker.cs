/*
 * Command broker bound to one configured queue: subscribe to it and send onto it.
 */
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.Libs.ApplicationCommand;

namespace Braroro.Elvovia.TC.Libs.ApplicationCommand
{
    public interface ICommandBroker : IPubSubBroker<CommandBase, CommandEventArgs>
    {
        bool Subscribe();

        bool Send(CommandBase message);
    }
}
