using System;
using Braroro.Elvovia.Libs.ApplicationCommand;

namespace Braroro.Elvovia.TC.Libs.StatusMap.Command
{
    [Serializable]
    public class StatusMapLoadedCommand : CommandBase
    {
        /// <summary>
        /// Whether the sync process finished OK or not. When the process fails the loaded data shall be considered as false
        /// </summary>
        public bool SyncOk { get; set; }

        /// <summary>
        /// Error description
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// Plain settable flag so the sender and serializer can set it; readers should use
        /// CacheMustBeCleaned.
        /// </summary>
        public bool Clean { get; set; }

        /// <summary>
        /// Read-only view of Clean, the value the processor checks.
        /// </summary>
        public bool CacheMustBeCleaned
        {
            get
            {
                return this.Clean;
            }
        }
    }
}
