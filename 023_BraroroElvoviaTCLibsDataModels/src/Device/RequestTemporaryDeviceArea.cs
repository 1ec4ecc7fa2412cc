/*
 * Carries a temporary device-area permission request: who asked, for which user, its timestamps,
 * status and note, and the object type, device and area triples it covers. Both classes are
 * serializable.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Device
{
    [Serializable]
    public class RequestTemporaryDeviceArea
    {
        public Int32? RequestId { get; set; }
        public Int32? RequestingUserId { get; set; }
        public Int32? UserId { get; set; }
        public DateTime? RequestTimestamp { get; set; }
        public DateTime? ExpirationTime { get; set; }
        public DateTime? ResponseTimestamp { get; set; }
        public Braroro.Elvovia.TC.Libs.DataModels.Users.TempRequestStatus RequestStatusId { get; set; }
        public String Note { get; set; }
        public Boolean IsTemporaryAssetAdmin { get; set; }
        /// <summary>
        /// Each entry names one device and area for this request; the list is not initialized and
        /// stays null until set.
        /// </summary>
        public List<RequestDeviceArea> Devices { get; set; }
        public Braroro.Elvovia.TC.Libs.DataModels.Users.TempRequestStatus SituationsStatus { get; set; }
    }

    [Serializable]
    public class RequestDeviceArea
    {
        public Int32 ObjectTypeId { get; set; }
        public Int32 DeviceId { get; set; }
        public Int32 AreaId { get; set; }
    }
}
