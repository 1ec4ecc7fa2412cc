/*
 * Plain IMessage carrying a device id, a request type, a list of issue strings, and a status with
 * its time.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;
    using System.Collections.Generic;

    public class ServiceRequestEAMS : IMessage
    {
        public int DeviceId { get; set; }

        public string Type { get; set; }

        public List<string> ServiceRequestIssues { get; set; }

        public string ServiceRequestStatus { get; set; }

        public DateTime ServiceRequestStatusTime { get; set; }
    }
}
