namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.WorkerService
{
    public interface IAlarmService
    {
        /// <summary>
        /// Raises (active true) or ends (active false) the alarm of this type on the asset.
        /// </summary>
        void SetAlarm(string uid, AlarmType alarmType, bool active);
    }
}
