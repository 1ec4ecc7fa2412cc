/*
 * Command DTO for a temporary device-area request. It is built from the domain
 * RequestTemporaryDeviceArea by an explicit conversion and read field by field by
 * TempDeviceAreaCmd, with nullable ids and timestamps passed on as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels.Device;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Device
{
    public class TempDeviceAreaDto
    {
        public int? RequestId { get; set; }

        public int? RequestingUserId { get; set; }

        public int? UserId { get; set; }

        public DateTime? RequestTimestamp { get; set; }

        public DateTime? ExpirationTime { get; set; }

        public DateTime? ResponseTimestamp { get; set; }

        /// <summary>
        /// Not nullable, because the conversion always stores the request's status enum as its
        /// integer value.
        /// </summary>
        public int RequestStatusId { get; set; }

        public string Note { get; set; }

        public List<DeviceAreaDto> Devices { get; set; }

        public static explicit operator TempDeviceAreaDto(RequestTemporaryDeviceArea request)
        {
            return new TempDeviceAreaDto()
            {
                RequestId = request.RequestId,
                ExpirationTime = request.ExpirationTime,
                Note = request.Note,
                RequestingUserId = request.RequestingUserId,
                UserId = request.UserId,
                RequestStatusId = (int)request.RequestStatusId,
                RequestTimestamp = request.RequestTimestamp,
                ResponseTimestamp = request.ResponseTimestamp,
                Devices = request.Devices?.Select(x => (DeviceAreaDto)x).ToList()
            };
        }
    }
}
