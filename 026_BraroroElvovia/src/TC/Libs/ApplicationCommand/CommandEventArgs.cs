/*
 * Event data carrying a received command to MessageReceived handlers.
 */
using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.Libs.ApplicationCommand;

namespace Braroro.Elvovia.TC.Libs.ApplicationCommand
{
    public class CommandEventArgs : MessageBaseEventArgs<CommandBase>
    {
    }
}
