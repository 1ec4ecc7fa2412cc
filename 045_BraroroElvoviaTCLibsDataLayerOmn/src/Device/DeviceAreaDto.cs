/*
 * A flat device-area triple that becomes one row of the table parameter built by
 * TempDeviceAreaCmd. Its explicit conversion copies the three ids from a RequestDeviceArea.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Device;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Device
{
    public class DeviceAreaDto
    {
        public int ObjectTypeId { get; set; }

        public int DeviceId { get; set; }

        public int AreaId { get; set; }

        public static explicit operator DeviceAreaDto(RequestDeviceArea request)
        {
            return new DeviceAreaDto()
            {
                DeviceId = request.DeviceId,
                ObjectTypeId = request.ObjectTypeId,
                AreaId = request.AreaId
            };
        }
    }
}
