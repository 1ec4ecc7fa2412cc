using System.Collections;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Query for one device's data; the rows come back untyped.
    /// </summary>
    public interface ISingleDeviceSelect
    {
        /// <summary>
        ///     ID of device to fetch data for.
        /// </summary>
        int DeviceId { get; set; }

        /// <summary>
        ///     Execute to get data of the device
        /// </summary>
        IEnumerable Execute();
    }
}
