/*
 * Selects controller alarms that are active at a given end time. Each alarm parameter gives one
 * row, shaped like the DataLakeAlarmSelect result so that both map to DataLakeAlarmDto. Unlike
 * that query, it names the controller tables directly and never reads Table. It also binds
 * AlarmEndTime as a parameter instead of using the server clock. Descriptions are expanded from a
 * template by putting the alarm's info bytes in place of up to two %d markers.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters;
using System;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// This class is used to select the current active Alarms from a Data Lake database.
    /// </summary>
    public class DataLakeControllerAlarmSelect
        : AlarmSelectBase<DataLakeAlarmDto>
    {
        /// <summary>
        ///     ctor
        /// </summary>
        /// <param name="link"></param>
        public DataLakeControllerAlarmSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
        }

        /// <summary>
        ///     Query to select all current alarm for all device
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery()
        {
            // Building the query text also adds @endTime to the link as a SQL DateTime, which the
            // WHERE clause below needs.
            link.AddParameter("@endTime", AlarmEndTime, SqlDbType.DateTime);
            // The description is the instance text if it is non-empty, else the error definition
            // text, else empty. The %d markers are counted by comparing lengths with and without
            // them, since each marker removes 2 characters. The appended 'X' stops LEN from
            // dropping trailing spaces. With two markers, 'Lamp %d on %d' and info bytes 12 and 3
            // give 'Lamp 12 on 3': the second marker's start, 12, shifts by len('12') - 2 = 0
            // after the first STUFF. With one marker, REPLACE inserts InfoByte1; any other count
            // leaves the text as it is. Rows are alarms started by @endTime and still open at it.
            return @"SELECT
                O.GUID AS AssetGUID,
                D.ControllerAlarmID AS [AlarmInstanceID],
                D.GUID,
                A.ControllerErrorCode AS AlarmCode,
                CASE 
                    WHEN (len(ISNULL(ISNULL(NULLIF(ISNULL(D.Description, ''), ''), NULLIF(ISNULL(A.Description, ''), '')), '') + 'X') - len(replace(ISNULL(ISNULL(NULLIF(ISNULL(D.Description, ''), ''), NULLIF(ISNULL(A.Description, ''), '')), ''),'%d','')+'X')) = 4
                        THEN stuff(
	                            stuff(ISNULL(ISNULL(NULLIF(ISNULL(D.Description, ''), ''), NULLIF(ISNULL(A.Description,''), '')),''), charindex('%d', ISNULL(ISNULL(NULLIF(ISNULL(D.Description,''), ''),NULLIF(ISNULL(A.Description, ''), '')), '')) ,2, D.InfoByte1)
	                            ,charindex('%d', ISNULL(NULLIF(ISNULL(D.Description,''), ''),NULLIF(ISNULL(A.Description,''), '')), charindex('%d', ISNULL(NULLIF(ISNULL(D.Description,''), ''), NULLIF(ISNULL(A.Description,''), ''))) +1) + len(D.InfoByte1) - 2, 2, D.InfoByte2)
                    WHEN (len(ISNULL(ISNULL(NULLIF(D.Description, ''), NULLIF(A.Description, '')),'')+'X') - len(replace(ISNULL(ISNULL(NULLIF(D.Description, ''), NULLIF(A.Description, '')),''),'%d','')+'X')) = 2
                        THEN REPLACE(ISNULL(ISNULL(NULLIF(ISNULL(D.Description,''), ''), NULLIF(ISNULL(A.Description,''), '')), ''), '%d', D.InfoByte1)
                    ELSE ISNULL(ISNULL(NULLIF(ISNULL(D.Description,''), ''), NULLIF(ISNULL(A.Description, ''), '')), '')
                END AS AlarmDescription,
                D.AlarmTime,
                D.AlarmEndTime,
                D.Acknowledged,
                D.Blocked,
                ISNULL(ISNULL(S.Description, S2.Description), 'Unassigned') AS Severity,
                AT.Description AS [ObjAlarmType],
                AP.ParameterProgressID,
                AP.ParameterName,
                AP.ParameterValue
                FROM D_controllerAlarms D
                INNER JOIN controllerErrors A on A.controllerErrorID = D.controllerErrorID
                INNER JOIN controllers O ON O.controllerID = D.controllerID
                LEFT JOIN controllerErrorTypes AT ON AT.controllerErrorTypeID = A.controllerErrorTypeID
                LEFT JOIN D_controllerAlarmsParameters AP ON AP.ControllerAlarmID = D.ControllerAlarmID
                LEFT JOIN ErrorSeverity S on S.ErrorSeverityID = A.ErrorSeverityID
                LEFT JOIN SeverityMatrix SM on SM.ErrorSeverityID = AT.ErrorSeverityID AND SM.ObjectPriorityID = O.ObjectPriorityID
                LEFT JOIN ErrorSeverity S2 on SM.SelectedSeverityID = S2.ErrorSeverityID
                WHERE (D.AlarmEndTime IS NULL OR D.AlarmEndTime > @endTime) AND D.AlarmTime <= @endTime
                ORDER by D.controllerID "
                ;
        }
    }
}
