using Braroro.Elvovia.TC.Libs.Abstractions.Config;


namespace Braroro.Elvovia.TC.Libs.PubSub.Config
{
    /// <summary>
    /// Pub/Sub Application command configuration
    /// </summary>
    [ConfigSection("ApplicationCommand")]
    public class CommandConfig: ICommandConfig
    {
        /// <summary>
        /// Elvovia Links command queue
        /// </summary>
        public string Queue { get; set; }
    }
}
