using System;
using System.Collections.Concurrent;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Rest;
using Omnia.Server.Controllers.V3;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.WorkerService
{
    /// <summary>
    /// Sends an alarm to the main server only when its state changes: once when raised, once more
    /// with its EndTime when it ends. The raised alarms are kept in memory; a failed post leaves the
    /// state unchanged, so it is tried again on the next call.
    /// </summary>
    public class AlarmService : IAlarmService
    {
        private readonly IOmniaServerRestClient omniaServerRestClient;
        private readonly ConcurrentDictionary<(string, AlarmType), Alarm> raised = new ConcurrentDictionary<(string, AlarmType), Alarm>();

        public AlarmService(IOmniaServerRestClient omniaServerRestClient)
        {
            this.omniaServerRestClient = omniaServerRestClient ?? throw new ArgumentNullException(nameof(omniaServerRestClient));
        }

        public void SetAlarm(string uid, AlarmType alarmType, bool active)
        {
            var key = (uid, alarmType);
            if (raised.TryGetValue(key, out var alarm) == active)
            {
                return;
            }

            var now = Clock.Now.ToString("o");
            alarm ??= new Alarm
            {
                GUID = Guid.NewGuid().ToString(),
                Type = alarmType.ToString(),
                Code = ((int)alarmType).ToString(),
                Description = alarmType.ToString(),
                StartTime = now
            };
            alarm.UpdateTime = now;
            alarm.EndTime = active ? null : now;

            try
            {
                omniaServerRestClient.PostAlarmAsync(new AlarmCollection(alarm), uid).Wait();
                if (active)
                {
                    raised[key] = alarm;
                }
                else
                {
                    raised.TryRemove(key, out _);
                }
                Logger.Info($"Alarm {alarmType} {(active ? "raised" : "ended")} on {uid}");
            }
            catch (Exception ex)
            {
                Logger.Warn($"Cannot send alarm {alarmType} of {uid}: {ex.Message}");
            }
        }
    }
}
