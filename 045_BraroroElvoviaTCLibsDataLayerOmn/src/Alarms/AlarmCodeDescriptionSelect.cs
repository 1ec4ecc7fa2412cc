/*
 * Reads the alarm code and description for one alarm instance by joining the instance row to its
 * alarm definition on the alarm id. The instance id comes from ObjId and is written into the SQL
 * text. An unknown id, or an instance with no matching definition, returns no rows.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmCodeDescriptionSelect : AlarmSelectBase<AlarmAllIdDto>
    {
        public AlarmCodeDescriptionSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return base.GetExecuteQuery(@"SELECT 
                alarm.AlarmCode AS [AlarmCode], 
                alarm.AlarmDescription AS [AlarmDescription]
              FROM D_{0}Alarms JOIN {0}Alarms AS alarm ON (D_{0}Alarms.{0}AlarmID = alarm.{0}AlarmID)
              WHERE {0}AlarmInstanceID={1}",
              Table, ObjId);
        }
    }
}
