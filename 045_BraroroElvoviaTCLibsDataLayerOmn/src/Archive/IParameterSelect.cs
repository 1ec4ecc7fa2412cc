namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    using System.Collections.Generic;

    /// <summary>
    /// Device select interface.
    /// </summary>
    public interface IParameterSelect
    {
        /// <summary>
        /// Gets or sets device id.
        /// </summary>
        int DeviceId { get; set; }

        /// <summary>
        /// Gets or sets device type.
        /// </summary>
        OmniaDeviceType DeviceType { get; set; }

        /// <summary>
        /// Execute query and fetch device parameters.
        /// </summary>
        /// <returns>Device parameters.</returns>
        IEnumerable<BaseParameterDto> Execute();
    }
}
