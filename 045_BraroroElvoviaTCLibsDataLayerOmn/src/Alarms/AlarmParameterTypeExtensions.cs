/*
 * Reads typed values out of an Alarm's Parameters list by matching each key, case-insensitively,
 * against AlarmParameterType names. Each entry it reads is removed from the list, so the Alarm
 * passed in is changed, and a missing identifier comes back as -1.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public static class AlarmParameterTypeExtensions
    {
        private static object GetAlarmType(this Alarm alarm, AlarmParameterType getParameterType)
        {
            object parameter = null;

            for (int i=0; i< alarm.Parameters.Count; i++)
            {
                // Enum.IsDefined rejects keys such as "99", which TryParse accepts as a number but
                // which name no member; a key of "typeid" matches TypeId.
                if (Enum.TryParse(alarm.Parameters[i].Key, true, out AlarmParameterType paramType)
                    && Enum.IsDefined(typeof(AlarmParameterType), paramType) 
                    && getParameterType == paramType)
                {
                    parameter = alarm.Parameters[i].Value;
                    alarm.Parameters.RemoveAt(i);
                }
            }

            return parameter;
        }

        public static string GetObjAlarmType(this Alarm alarm)
        {
            return alarm.GetAlarmType(AlarmParameterType.AlarmType)?.ToString();
        }

        public static int GetObjTypeId(this Alarm alarm)
        {
            var param = alarm.GetAlarmType(AlarmParameterType.TypeId);
            // A stored value such as "12" becomes 12; a value Convert.ToInt32 cannot read throws.
            return param == null? -1 : Convert.ToInt32(param);
        }

        public static int GetObjId(this Alarm alarm)
        {
            var param = alarm.GetAlarmType(AlarmParameterType.ObjId);
            return param == null ? -1 : Convert.ToInt32(param);
        }
    }


}
