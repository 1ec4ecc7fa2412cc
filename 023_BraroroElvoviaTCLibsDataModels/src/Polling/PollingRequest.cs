/*
 * Describes a polling request for one asset: the command to run, the window from StartTime to
 * StopTime, the polling interval, asset details, status and update times, and the requesting user
 * by id and by name.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Polling
{
    public class PollingRequest
    {
        public Int32 RequestId { get; set; }
        public Int32 CommandId { get; set; }
        public String AssetGUID { get; set; }
        /// <summary>
        /// StartTime and StopTime bound the polling window; RequestTime below is a separate start
        /// time.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime StopTime { get; set; }
        public Int32 PollingInterval { get; set; }
        public String AssetType { get; set; }
        public String Code { get; set; }
        public String Model { get; set; }
        public String Description { get; set; }
        public DateTime StatusTime { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public Int32 RequestingUserId { get; set; }
        public String RequestingUser { get; set; }
        //return of StoredProcedure
        public DateTime RequestTime { get; set; } // RequestTime is a startTime useful for the PollingManager
    }
}
