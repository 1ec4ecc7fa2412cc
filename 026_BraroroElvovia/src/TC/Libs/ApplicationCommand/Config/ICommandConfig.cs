/*
 * Pub/sub settings plus the queue that commands travel on.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.PubSub.Config;

namespace Braroro.Elvovia.TC.Libs.ApplicationCommand.Config
{
    public interface ICommandConfig : IPubSubConfig
    {
        string Queue { get; }
    }
}
