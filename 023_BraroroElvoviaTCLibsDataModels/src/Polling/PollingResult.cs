/*
 * Reports the status of a polling request for an asset at a given time, keyed by the same
 * RequestId and AssetGUID as PollingRequest.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Polling
{
    public class PollingResult
    {
        public Int32 RequestId { get; set; }
        public DateTime StatusTime { get; set; }
        public String AssetGUID { get; set; }
        public String Status { get; set; }
        public DateTime StopTime { get; set; }
    }
}
