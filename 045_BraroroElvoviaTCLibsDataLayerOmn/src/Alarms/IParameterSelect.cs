using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// This interface is used to select the ObjectParameters for Alarms.
    /// </summary>
    public interface IParameterSelect
    {
        /// <summary>
        ///     Alarm instance ID for which parameter information is needed
        /// </summary>
        int AlarmInstanceId { get; set; }

        /// <summary>
        ///     Table 
        /// </summary>
        string Table { get; set; }

        /// <summary>
        ///     returns IEnumeration of AlarmParameterDto
        /// </summary>
        /// <returns></returns>
        IEnumerable<AlarmParameterDto> ExecuteQuery();
    }
}
