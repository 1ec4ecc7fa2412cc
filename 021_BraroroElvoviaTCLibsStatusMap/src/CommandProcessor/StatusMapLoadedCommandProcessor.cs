using Braroro.Elvovia.Libs.ApplicationCommand;
using Braroro.Elvovia.TC.Libs.StatusMap.Command;
using System;

namespace Braroro.Elvovia.TC.Libs.StatusMap.CommandProcessor
{
    /// <summary>
    /// Processor that receives and acts on a new command
    /// </summary>
    public class StatusMapLoadedCommandProcessor : ICommandProcessor<StatusMapLoadedCommand>
    {
        /// <summary>
        /// Holds the handle to the status map
        /// </summary>
        private readonly IStatusMap statusMap;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="statusMap"></param>
        public StatusMapLoadedCommandProcessor(IStatusMap statusMap)
        {
            // Fails at construction so Process never runs against a null map.
            this.statusMap = statusMap ?? throw new ArgumentNullException("statusMap");
        }

        /// <summary>
        /// Process a notification that a new status map is ready
        /// </summary>
        /// <param name="command"></param>
        public void Process(StatusMapLoadedCommand command)
        {
            // When the flag is false the command is ignored, whatever SyncOk or Error say.
            if (command.CacheMustBeCleaned)
            {
                // Clear comes before Start so synchronisation refills an empty cache instead of
                // mixing new data with stale entries.
                this.statusMap.Clear();
                this.statusMap.Start();
            }
        }
    }
}
