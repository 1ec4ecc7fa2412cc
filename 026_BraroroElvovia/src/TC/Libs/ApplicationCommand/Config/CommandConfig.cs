/*
 * Binds the "CommandBroker" configuration section, adding the queue name to the pub/sub settings.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.PubSub.Config;

namespace Braroro.Elvovia.TC.Libs.ApplicationCommand.Config
{
    [ConfigSection("CommandBroker")]
    public class CommandConfig : PubSubConfig, ICommandConfig
    {
        public string Queue { get; set; }
    }
}
