/*
 * Device-area operations offered to callers; the agent implements each one by merging the same
 * calls on IDeviceProvider implementations.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Device;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Device
{
    public interface IDeviceAgent
    {
        RequestTemporaryDeviceArea InsertRequestTemporaryDeviceArea(RequestTemporaryDeviceArea request);
        IReadOnlyList<DeviceAreaRequest> SelectTempDeviceAreaRequestList();

        bool DeleteTemporaryDeviceArea(int requestId);
    }
}
