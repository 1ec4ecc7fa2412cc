/*
 * Looks up the severity description of one alarm definition in the Omnia database. It joins the
 * asset's alarm table, or the Errors table for controllers, to ErrorSeverity.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmSeveritySelect : QueryBase<AlarmSeverityDto>, IAlarmSeveritySelect
    {
        #region Fields

        #endregion

        #region Constructor and Destructor

        public AlarmSeveritySelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        #endregion

        #region Properties

        public string Table { get; set; }

        public int AlarmId { get; set; }

        #endregion

        #region Methods
        protected override string GetExecuteQuery()
        {
            // Table must be set first, because Equals on a null Table throws. With {0} as Table
            // and {1} as AlarmId, Table "Vehicle" and AlarmId 7 give FROM VehicleAlarms ... WHERE
            // A.VehicleAlarmId = 7.
            var query = Table.Equals("Controller") ?
                "SELECT S.Description\r\n            " +
                "FROM {0}Errors A\r\n            " +
                "LEFT JOIN ErrorSeverity S ON S.ErrorSeverityID = A.ErrorSeverityID \r\n            " +
                "WHERE A.{0}ErrorId = {1}"
                :
                "SELECT S.Description\r\n            " +
                "FROM {0}Alarms A\r\n            " +
                "LEFT JOIN ErrorSeverity S ON S.ErrorSeverityID = A.AlarmSeverityID \r\n            " +
                "WHERE A.{0}AlarmId = {1}";

            return GetExecuteQuery(query, Table, AlarmId);
        }

        #endregion
    }
}
