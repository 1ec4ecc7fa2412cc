using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Query for the parameters of one device, found by id and type.
    /// </summary>
    public interface IDeviceParameterSelect: IQuery<DeviceParameterDto>
    {
        /// <summary>
        /// ID of device to fetch Parameters for.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Type of device to fetch Parameters for.
        /// </summary>
        DeviceType Type { get; set; }
    }
}
