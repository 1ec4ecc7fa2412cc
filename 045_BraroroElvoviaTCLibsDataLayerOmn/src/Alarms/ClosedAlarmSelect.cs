/*
 * Finds closed instances of one alarm on one asset: rows in D_{Table}Alarms whose asset GUID,
 * alarm code and description match. Their end time must be set and not earlier than the given end
 * time, and results come newest end time first. Filter values travel as SQL parameters added to
 * the link, and only Table is placed into the query text, as {0}.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// <para>
    /// Used for AlarmProvider function Select
    /// </para>
    /// <para>
    /// Select alarm Instance information based on given Alarm GUID
    /// </para>
    /// </summary>
    public class ClosedAlarmSelect : AlarmSelectBase<AlarmDto>
    {
        #region Fields
        #endregion

        #region Constructor and Destructor
        public ClosedAlarmSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
        }

        #endregion

        #region Methods
        protected override string GetExecuteQuery()
        {
            // Null inputs are sent as empty strings, not as database NULL, so a missing filter is
            // compared against '' instead of being skipped.
            link.AddParameter("@guid", GUID ?? string.Empty);
            link.AddParameter("@code", AlarmCode ?? string.Empty);
            link.AddParameter("@description", AlarmDescription ?? string.Empty);
            link.AddParameter("@endTime", AlarmEndTime ?? string.Empty);
            // Controllers keep alarm definitions in {0}Errors, matched by ControllerErrorCode, and
            // the D_ row's {0}AlarmID is returned as AlarmInstanceID. Other tables join {0}Alarms
            // and return {0}AlarmInstanceID.
            var query = Table.Equals("Controller") ?
                "SELECT\r\n                    DA.{0}AlarmID  AS  [AlarmInstanceID],\r\n                    A.ControllerErrorCode AS AlarmCode,\r\n                    DA.AlarmTime,\r\n                    DA.AlarmEndTime\r\n                FROM D_{0}Alarms DA\r\n                INNER JOIN {0}Errors A on A.{0}ErrorID = DA.{0}ErrorID\r\n                INNER JOIN {0}s O on O.{0}ID = DA.{0}ID\r\n                WHERE O.GUID = @guid AND A.ControllerErrorCode = @code \r\n                    AND DA.Description = @description AND DA.AlarmEndTime IS NOT NULL\r\n                    AND DA.AlarmEndTime >= @endTime \r\n                ORDER BY DA.AlarmEndTime DESC"
                :
                "SELECT\r\n                    DA.{0}AlarmInstanceID  AS  [AlarmInstanceID],\r\n                    A.AlarmCode,\r\n                    DA.AlarmTime,\r\n                    DA.AlarmEndTime\r\n                FROM D_{0}Alarms DA\r\n                INNER JOIN {0}Alarms A on A.{0}AlarmID = DA.{0}AlarmID\r\n                INNER JOIN {0}s O on O.{0}ID = DA.{0}ID\r\n                WHERE O.GUID = @guid AND A.AlarmCode = @code \r\n                    AND DA.Description = @description AND DA.AlarmEndTime IS NOT NULL\r\n                    AND DA.AlarmEndTime >= @endTime \r\n                ORDER BY DA.AlarmEndTime DESC";

            return GetExecuteQuery(
                query,
                Table
                );
        }
        #endregion
    }
}
