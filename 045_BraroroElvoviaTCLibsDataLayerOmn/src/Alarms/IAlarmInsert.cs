using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    ///     This interface is used for insert count
    /// </summary>
    public interface IAlarmInsert
    {
        /// <summary>
        /// Table name to update
        /// </summary>
        string Table { get; set; }

        /// <summary>
        ///     Execute Insert query to update Alarm
        /// </summary>
        DataTable ExecuteQuery(AlarmAllIdDto dto);
    }
}
