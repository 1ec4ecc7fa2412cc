/*
 * Carries the alarm instance id, the acknowledging user id and the table prefix that AckAlarmCmd
 * places in its UPDATE.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AckAlarmCmdDto
    {
        public int AlarmInstanceID
        {
            get;
            set;
        }

        public int AckUserId
        {
            get;
            set;
        }

        public string Table
        {
            get;
            set;
        }
    }
}
