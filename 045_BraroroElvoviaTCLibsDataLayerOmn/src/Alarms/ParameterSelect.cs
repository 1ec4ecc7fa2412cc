/*
 * Reads the parameters of one alarm instance and adds the alarm's type description as an extra row
 * named 'AlarmType' with progress ID -1. Because the rows are ordered by ParameterProgressID, that
 * row comes first. ExecuteQuery only forwards to QueryBase.Execute, which runs the SQL from
 * GetExecuteQuery and maps the rows to AlarmParameterDto. Table and AlarmInstanceId have to be set
 * first.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// This class is used to select the ObjectParameters for Alarms.
    /// </summary>
    public class ParameterSelect
        : QueryBase<AlarmParameterDto>
        , IParameterSelect
    {
        /// <summary>
        ///     ctor
        /// </summary>
        /// <param name="link"></param>
        /// <param name="mapper"></param>
        public ParameterSelect(ISqlServerLink link, IMapperResolver mapper) 
            : base(link, mapper)
        {
            this.link.Database = Omnia.Constants.Database;
        }

        /// <summary>
        ///     Alarm instance ID for which parameter information is needed
        /// </summary>
        public int AlarmInstanceId { get; set; }

        /// <summary>
        ///     Table 
        /// </summary>
        public string Table { get; set; }

        /// <summary>
        ///     returns IEnumeration of AlarmParameterDto
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AlarmParameterDto> ExecuteQuery()
        {
            return Execute();
        }

        /// <summary>
        ///     Query to fetch parameter information
        /// </summary>
        protected override string GetExecuteQuery()
        {
            // The Controller tables use a ControllerAlarmId key and
            // ControllerErrors/ControllerErrorTypes definitions, so they get a separate query.
            // UNION drops duplicate rows, and TOP 1 keeps a single type row. If the inner JOINs
            // find no type, only the stored parameters come back; with neither, the result is
            // empty. Values are formatted into the text: Table 'Detector' and id 7 give WHERE
            // DetectorAlarmInstanceId = 7.
            return string.Format(Table.Equals("Controller") ?
                @"
                SELECT * FROM 
                (SELECT ParameterProgressID, ParameterName, ParameterValue 
                FROM D_{0}AlarmsParameters 
                WHERE {0}AlarmId = {1} 

                UNION
                
                SELECT TOP 1 -1 AS ParameterProgressID, 'AlarmType' AS ParameterName, AT.Description AS ParameterValue
                FROM D_{0}Alarms AI
                JOIN {0}Errors A on A.{0}ErrorID = AI.{0}ErrorID
                JOIN {0}ErrorTypes AT on AT.{0}ErrorTypeID = A.{0}ErrorTypeID
                WHERE {0}AlarmId = {1}) A
                ORDER BY ParameterProgressID
                " :
                @"
                SELECT * FROM 
                (SELECT ParameterProgressID, ParameterName, ParameterValue 
                FROM D_{0}AlarmsParameters 
                WHERE {0}AlarmInstanceId = {1}                 

                UNION
                
                SELECT TOP 1 -1 AS ParameterProgressID, 'AlarmType' AS ParameterName, AT.Description AS ParameterValue
                FROM D_{0}Alarms AI
                JOIN {0}Alarms A on A.{0}AlarmID = AI.{0}AlarmID
                JOIN {0}AlarmTypes AT on AT.{0}AlarmTypeID = A.{0}AlarmTypeID
                WHERE {0}AlarmInstanceId = {1}) A
                ORDER BY ParameterProgressID
            ", Table, AlarmInstanceId);
        }
    }
}
