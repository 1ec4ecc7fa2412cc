using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    ///     Interface for Select Query of Alarm Severity
    /// </summary>
    public interface IAlarmSeveritySelect : IQuery<AlarmSeverityDto>
    {
        /// <summary>
        ///     Table Name
        /// </summary>
        string Table { get; set; }

        /// <summary>
        ///     Alarm Id
        /// </summary>
        int AlarmId { get; set; }
    }
}
