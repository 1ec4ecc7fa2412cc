/*
 * Base for commands, stamped with send time and sending process.
 */
using System;

namespace Braroro.Elvovia.Libs.ApplicationCommand
{
    [Serializable()]
    public abstract class CommandBase
    {
        public DateTime CreationTime { get; set; }
        public string ProcessId { get; set; }
    }
}
