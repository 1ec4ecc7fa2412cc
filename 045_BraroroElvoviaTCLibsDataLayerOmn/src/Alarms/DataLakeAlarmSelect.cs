/*
 * Builds the SQL that reads the currently active alarms of one asset table and hands it to
 * AlarmSelectBase, which runs it and maps the rows to DataLakeAlarmDto. The inherited Table value
 * is passed to the base GetExecuteQuery overload as the argument for every {0} in the text.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// This class is used to select the current active Alarms from a Data Lake database.
    /// </summary>
    public class DataLakeAlarmSelect
        : AlarmSelectBase<DataLakeAlarmDto>
    {
        /// <summary>
        ///     ctor
        /// </summary>
        /// <param name="link"></param>
        public DataLakeAlarmSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
        }

        /// <summary>
        ///     Query to select all current alarm for all device
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery()
        {
            // An alarm is active when its end time is null or later than the server's GetDate().
            // Parameters are LEFT JOINed, so an alarm with three parameters gives three rows and
            // an alarm with none gives one row with null parameter columns. Severity is the
            // alarm's own ErrorSeverity; failing that, the SeverityMatrix entry for the alarm
            // type's severity and the object's priority; failing both, 'Unassigned'.
            return base.GetExecuteQuery(@"SELECT
                O.GUID AS AssetGUID,
	            D.{0}AlarmInstanceID AS [AlarmInstanceID],
	            D.GUID,
	            A.AlarmCode,
	            D.Description AS AlarmDescription,
	            D.AlarmTime,
	            D.AlarmEndTime,
	            D.Acknowledged,
	            D.Blocked,
	            ISNULL(ISNULL(S.Description, S2.Description), 'Unassigned') AS Severity,
	            AT.Description AS [ObjAlarmType],
	            AP.ParameterProgressID,
	            AP.ParameterName,
	            AP.ParameterValue
            FROM D_{0}Alarms D
            INNER JOIN {0}Alarms A on A.{0}AlarmID = D.{0}AlarmID
            INNER JOIN {0}s O ON O.{0}ID = D.{0}ID
            LEFT JOIN {0}AlarmTypes AT ON AT.{0}AlarmTypeID = A.{0}AlarmTypeID
            LEFT JOIN D_{0}AlarmsParameters AP ON AP.{0}AlarmInstanceID = D.{0}AlarmInstanceID
            LEFT JOIN ErrorSeverity S on S.ErrorSeverityID = A.AlarmSeverityID
            LEFT JOIN SeverityMatrix SM on SM.ErrorSeverityID = AT.AlarmSeverityID AND SM.ObjectPriorityID = O.ObjectPriorityID
            LEFT JOIN ErrorSeverity S2 on SM.SelectedSeverityID = S2.ErrorSeverityID
            WHERE (D.AlarmEndTime IS NULL OR D.AlarmEndTime > GetDate())", Table);
        }
    }
}
