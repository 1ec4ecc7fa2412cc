/*
 * Holds one polling request row as read from the database: which asset is polled, by which
 * command, between which start and stop times, at what interval, and who requested it and when.
 * The polling mappings convert it to and from data rows and the PollingRequest model.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Polling.Dto
{
    public class PollingRequestDto
    {
        public int RequestId { get; set; }

        public int CommandId { get; set; }

        public string AssetGUID { get; set; }

        public System.DateTime StartTime { get; set; }

        public System.DateTime StopTime { get; set; }

        public int PollingInterval { get; set; }

        public string AssetType { get; set; }

        public string Code { get; set; }

        public string Model { get; set; }

        public string Description { get; set; }

        public System.DateTime StatusTime { get; set; }

        public System.DateTime LastUpdateTime { get; set; }

        public int RequestingUserId { get; set; }

        public string RequestingUser { get; set; }

        public System.DateTime RequestTime { get; set; }
    }
}
