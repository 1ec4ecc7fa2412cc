using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Device;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Device
{
    /// <summary>
    /// Query for temporary device area assignments.
    /// </summary>
    public interface ITempDeviceAreaListSelect : IQuery<DeviceAreaRequest>
    {
    }
}
