using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Interface for select the record of Device
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IDeviceSelect<T> : IQuery<T> where T : DeviceDtoBase
    {
        /// <summary>
        /// used to show the device status of particular device
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// device GUID
        /// </summary>
        string Guid { get; set; }
    }
}
