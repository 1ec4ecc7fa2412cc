/*
 * Lists active alarm instances from D_{Table}Alarms with their asset GUID, external identifier,
 * code, description, times and alarm type, optionally limited to one asset GUID. An alarm counts
 * as active while its end time is null or falls within BouncePeriod seconds before the current
 * local time. Severity is always returned as the literal 'Unassigned'.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// <para>Used for AlarmProvider function Select</para>
    /// Select all current(active) alarms instance information from the Database
    /// </summary>
    public class CurrentAlarmSelect : AlarmSelectBase<AlarmDto>
    {
        #region Fields

        #endregion

        #region Constructor and Destructor      
        public CurrentAlarmSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
        }

        #endregion

        #region Methods
        protected override string GetExecuteQuery()
        {
            // @now comes from the library Clock converted to local time, so the bounce window is
            // measured from local time.
            link.AddParameter("@now", Braroro.Elvovia.TC.Libs.Abstractions.Clock.Now.ToLocalTime(), SqlDbType.DateTime);
            // A null GUID is sent as DBNull, which makes "@guid is null" true and returns alarms
            // for every asset.
            link.AddParameter("@guid", GUID ?? (object)DBNull.Value);
            // With BouncePeriod 30, an alarm that ended 20 seconds before @now is kept and one
            // that ended 40 seconds before is dropped. The controller branch names its joined
            // tables directly and reads O.ExternalId, while the other branch builds its table
            // names from {0}.
            var query = Table.Equals("Controller") ?
                "SELECT\r\n                    O.GUID as AssociatedAsset,\r\n\t                CA.GUID,\r\n\t                CA.ControllerAlarmID AS [AlarmInstanceID],\r\n\t                CE.ControllerErrorCode AS [AlarmCode],\r\n\t                CA.Description as AlarmDescription,\r\n                    O.ExternalId,\r\n\t                CA.AlarmTime,\r\n\t                CA.AlarmEndTime,\r\n\t                'Unassigned' AS Severity,\r\n\t                CET.Description AS [ObjAlarmType]\r\n                FROM D_{0}Alarms CA \r\n\t                INNER JOIN ControllerErrors CE ON CE.ControllerErrorID = CA.ControllerErrorID\r\n\t                INNER JOIN Controllers O ON O.ControllerID = CA.ControllerID\r\n\t                LEFT JOIN ControllerErrorTypes CET ON CET.ControllerErrorTypeID = CE.ControllerErrorTypeID\r\n                WHERE (@guid is null or o.guid = @guid)\r\n                    AND (CA.AlarmEndTime IS NULL OR CA.AlarmEndTime > DATEADD(SECOND, -{2}, @now))"
                :
                "SELECT\r\n                    O.GUID as AssociatedAsset,\r\n                    CA.GUID,\r\n                    CA.{0}AlarmInstanceID AS [AlarmInstanceID],\r\n                    CE.AlarmCode,\r\n                    CA.Description as AlarmDescription,\r\n                    CA.AlarmTime,\r\n                    CA.AlarmEndTime,\r\n                    'Unassigned' AS Severity,\r\n                    CET.Description AS [ObjAlarmType],\r\n                    O.{3} as ExternalId\r\n                FROM D_{0}Alarms CA \r\n                    INNER JOIN {0}Alarms CE ON CE.{0}AlarmID = CA.{0}AlarmID\r\n                    INNER JOIN {0}s O ON O.{0}ID = CA.{0}ID\r\n                    LEFT JOIN {0}AlarmTypes CET ON CET.{0}AlarmTypeID = CE.{0}AlarmTypeID\r\n                WHERE (@guid is null or o.guid = @guid)\r\n                    AND (CA.AlarmEndTime IS NULL OR CA.AlarmEndTime > DATEADD(SECOND, -{2}, @now))";

            // {2} is BouncePeriod and {3} is the asset's external-id column: ExternalCode for the
            // Vehicle and RoadsideUnit tables, ExternalId otherwise.
            return GetExecuteQuery(query, Table, GUID, BouncePeriod, 
                (Table.Equals("Vehicle") || Table.Equals("RoadsideUnit")) ? "ExternalCode" : "ExternalId");
        }
        #endregion
    }
}
