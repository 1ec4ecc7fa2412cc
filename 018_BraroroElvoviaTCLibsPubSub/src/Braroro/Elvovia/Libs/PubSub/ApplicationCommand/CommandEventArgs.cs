using Braroro.Elvovia.Libs.ApplicationCommand;
using Braroro.Elvovia.TC.Libs.PubSub;

namespace Braroro.Elvovia.Libs.PubSub.ApplicationCommand
{
    /// <summary>
    /// Event used to publish messages implementing <see cref="CommandBase"/>
    /// using message queue broker.
    /// </summary>
    public class CommandEventArgs: MessageBaseEventArgs<CommandBase>
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="message">Message which will be propoagated through PubSub client</param>
        public CommandEventArgs(CommandBase message): base(message)
        { }
    }
}
