/*
 * Settings bound from the CommandActivationService config section: an enabled flag plus the names
 * of the outgoing and incoming queues.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Config
{
    [ConfigSection("CommandActivationService")]
    public class CommandActivationServiceConfig: IServiceConfig
    {
        public bool Enabled { get; set; }
       
        public string OutcomingQueue { get; set; }
        public string IncomingQueue { get; set; }
    }
}
