/*
 * Inserts one alarm parameter row for the instance in AlarmInstanceID into
 * D_<Table>AlarmsParameters. CommandBase runs the SQL built here for each dto. Table and
 * AlarmInstanceID have to be set before the command runs.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// This class is used to update the Table "ObjectParameters"
    /// </summary>
    public class ParameterInsert
        : CommandBase<AlarmParameterDto>
        , IParameterInsert
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="link"></param>
        public ParameterInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = Omnia.Constants.Database;
        }

        /// <summary>
        ///     Table name to update
        /// </summary>
        public string Table { get; set; }

        /// <summary>
        ///     ID to update
        /// </summary>
        public int AlarmInstanceID { get; set; }

        protected override string GetExecuteQuery(AlarmParameterDto dto)
        {
            // The name and value go in as NVarChar parameters, with a null name sent as an empty
            // string.
            link.AddParameter("@parameterName", dto.ParameterName ?? string.Empty, SqlDbType.NVarChar);
            link.AddParameter("@parameterValue", dto.ParameterValue.ToString() ?? string.Empty, SqlDbType.NVarChar);
            // The Controller table keys parameters by ControllerAlarmID rather than an
            // AlarmInstanceID column, so it gets its own column list. For example, Table
            // 'LprUnit', id 42 and progress 1 insert into D_LprUnitAlarmsParameters
            // (LprUnitAlarmInstanceID, ...) VALUES (42,1,...).
            return base.GetExecuteQuery(Table.Equals("Controller") ?
                @"INSERT INTO D_{0}AlarmsParameters 
                ({0}AlarmID, ParameterProgressID, ParameterName, ParameterValue) 
                 VALUES ({1},{2},@parameterName,@parameterValue)"
                :
                @"INSERT INTO D_{0}AlarmsParameters 
                ({0}AlarmInstanceID, ParameterProgressID, ParameterName, ParameterValue) 
                 VALUES ({1},{2},@parameterName,@parameterValue)"
                , Table, AlarmInstanceID, dto.ParameterProgressID);
        }
    }
}
