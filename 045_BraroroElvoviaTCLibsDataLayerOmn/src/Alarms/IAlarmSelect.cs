using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    ///     This interface is used for selecting Alarms of all types.
    /// </summary>
    public interface IAlarmSelect
    {
        /// <summary>
        /// Alarm Type
        /// </summary>
        string AlarmType { get; set; }
        /// <summary>
        /// GUID of each device
        /// </summary>
        string GUID { get; set; }
        /// <summary>
        /// Name of the table
        /// </summary>
        string Table { get; set; }
        /// <summary>
        /// Alarm ID
        /// </summary>
        int AlarmId { get; set; }
        /// <summary>
        /// Object ID
        /// </summary>
        int ObjId { get; set; }
        /// <summary>
        /// AlarmCode 
        /// </summary>
        string AlarmCode { get; set; }
        /// <summary>
        /// Alarm Description
        /// </summary>
        string AlarmDescription { get; set; }
        /// <summary>
        /// End Time of alarm
        /// </summary>
        string AlarmEndTime { get; set; }
        /// <summary>
        /// Bounce Period
        /// </summary>
        int BouncePeriod { get; set; }

        /// <summary>
        ///     Execute for selecting current/closed Alarms.
        /// </summary>
        IEnumerable<IAlarmDto> Execute();
    }
}
