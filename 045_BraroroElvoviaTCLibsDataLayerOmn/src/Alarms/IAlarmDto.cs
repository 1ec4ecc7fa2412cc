using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms.ValueResolver;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// This interface is used for IAlarmDto.
    /// </summary>
    public interface IAlarmDto
    {
        /// <summary>
        ///     Alarm instance ID.
        /// </summary>
        int AlarmInstanceID { get; set; }
        /// <summary>
        ///     GUID of alarm
        /// </summary>
        string GUID { get; set; }
        /// <summary>
        ///     Severity of Alarm
        /// </summary>
        string Severity { get; set; }
        /// <summary>
        ///     Alarm Type 
        /// </summary>
        string ObjAlarmType { get; set; }
        /// <summary>
        ///     Alarm Code
        /// </summary>
        string AlarmCode { get; set; }
        /// <summary>
        ///     Alarm Time
        /// </summary>
        DateTime AlarmTime { get; set; }
        /// <summary>
        ///     Alarm End Time
        /// </summary>
        DateTime? AlarmEndTime { get; set; }
        /// <summary>
        ///     Alarm Description
        /// </summary>
        string AlarmDescription { get; set; }
        /// <summary>
        ///     Alarm Parameter list
        /// </summary>
        List<AlarmParameterDto> AlarmParameters { get; set; }
        /// <summary>
        ///     is acknowledge
        /// </summary>
        bool Acknowledged { get; set; }
        /// <summary>
        ///     is blocked
        /// </summary>
        bool Blocked { get; set; }
        /// <summary>
        ///     External Id
        /// </summary>
        string ExternalId { get; set; }
    }
}
