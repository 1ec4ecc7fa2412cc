/*
 * Fetches one alarm instance, given by ObjId, with its code, description, count, and start and end
 * times, plus the GenerateServiceRequest and Reserved flags of its alarm type. The type join is a
 * LEFT JOIN, so an alarm with no matching type still returns a row, with those two flags NULL. An
 * instance missing from the table, or one without a definition, returns nothing.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmGetCreateServiceRequest : AlarmSelectBase<AlarmGetCreateServiceRequestDto>
    {
        public AlarmGetCreateServiceRequest(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return base.GetExecuteQuery(@"
              SELECT
                alarm.AlarmCode,
                alarm.AlarmDescription,
                types.GenerateServiceRequest,
                types.Reserved,
                D_alarm.AlarmCount,
                D_alarm.AlarmTime,
                D_alarm.AlarmEndTime
              FROM D_{0}Alarms AS D_alarm
                JOIN {0}Alarms AS alarm ON (D_alarm.{0}AlarmID = alarm.{0}AlarmID)
                LEFT JOIN {0}AlarmTypes AS types ON (alarm.{0}AlarmTypeID = types.{0}AlarmTypeID)
              WHERE {0}AlarmInstanceID={1}",
              Table, ObjId);
        }
    }
}
