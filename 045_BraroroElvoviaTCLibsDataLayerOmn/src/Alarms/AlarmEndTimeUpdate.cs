/*
 * Sets the end time of one alarm instance row by writing the time into the SQL text as a literal.
 */
using System;
using System.Globalization;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmEndTimeUpdate : CommandBase<AlarmDto>, IUpdateCommand<AlarmDto>, IAlarmUpdate
    {
        public AlarmEndTimeUpdate(ISqlServerLink link) : base(link) {
            this.link.Database = "Omnia";
        }
        public string Table { get; set; }

        protected override string GetExecuteQuery(AlarmDto dto)
        { 
            // Controller rows are matched on {0}AlarmId and other tables on {0}AlarmInstanceId,
            // and both receive AlarmInstanceID.
            return base.GetExecuteQuery(
                Table.Equals("Controller") ?
            @"UPDATE D_{0}Alarms 
            SET AlarmEndTime ={1} 
            WHERE {0}AlarmId ={2}"
            :
            @"UPDATE D_{0}Alarms 
            SET AlarmEndTime ={1} 
            WHERE {0}AlarmInstanceId ={2}"
            , 
            Table, ToSqlDateLiteral(dto.AlarmEndTime), dto.AlarmInstanceID);
        }

        /// <summary>
        /// A DateTime? with no value boxes to null and becomes the word NULL, which clears the end
        /// time. A DateTime becomes quoted invariant-culture text in yyyy-MM-ddTHH:mm:ss.fff form,
        /// so the result does not depend on the current culture. Any other value is quoted as its
        /// string form.
        /// </summary>
        private static string ToSqlDateLiteral(object value)
        {
            if (value == null)
                return "NULL";
            if (value is DateTime)
                return "'" + ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            return "'" + value + "'";
        }
    }
}
