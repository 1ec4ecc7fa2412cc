/*
 * Reads the error code and description of one controller alarm instance by joining
 * D_ControllerAlarms to ControllerErrors. Unlike the other alarm queries, it ignores Table and
 * always uses the controller tables.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class ControllerAlarmCodeDescriptionSelect :
       AlarmSelectBase<AlarmAllIdDto>
    {
        #region Fields
        #endregion

        #region Constructor and Destructor
        public ControllerAlarmCodeDescriptionSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        #endregion

        #region Methods
        protected override string GetExecuteQuery()
        {
            var query =
            "\r\n              " +
            "select \r\n                " +
            "Alarm.ControllerErrorCode  AS [AlarmCode], \r\n                " +
            "Alarm.Description  AS [AlarmDescription]\r\n              " +
            "from D_ControllerAlarms JOIN ControllerErrors as Alarm \r\n                " +
            "ON(D_ControllerAlarms.ControllerErrorID=alarm.ControllerErrorID)\r\n              " +
            "where D_ControllerAlarms.ControllerAlarmID={0}";

            // ObjId is formatted into the query text as {0}, so ObjId 15 gives where
            // D_ControllerAlarms.ControllerAlarmID=15.
            return GetExecuteQuery(query, ObjId);
        }

        #endregion
    }
}
