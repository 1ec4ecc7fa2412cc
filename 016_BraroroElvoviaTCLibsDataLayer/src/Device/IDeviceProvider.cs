/*
 * Per-source contract the device agent fans out to: insert a temporary area request, list pending
 * requests, and delete one by id.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Device;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Device
{
    public interface IDeviceProvider
    {
        RequestTemporaryDeviceArea InsertRequestTemporaryDeviceArea(RequestTemporaryDeviceArea request);

        IReadOnlyList<DeviceAreaRequest> SelectTempDeviceAreaRequestList();

        bool DeleteTemporaryDeviceArea(int requestId);
    }
}
