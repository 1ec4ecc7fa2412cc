/*
 * On each timer tick, reads every diagnostic status from the status map and raises, refreshes or
 * closes alarms for each cached detection unit, first for the unit itself and then for its
 * detectors. A unit whose own status is Altered gets an open "Access Point not reachable" alarm,
 * and otherwise any open alarm of that code is closed. Detector alarms are graded by how many of
 * the unit's detectors are Altered: the matching severity is raised or refreshed and the other two
 * open severities are closed. Each unit's alarms go to the configured alarm queue as one message
 * per pass. The device caches are filled by GetDevices when ExecuteAsync starts.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static System.Math;
using AbstractionsLogging = Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Tasks
{
  public class TaskAlarm : TaskBase
  {
    private readonly IMessageBroker messageBroker;
    private readonly ITaskAlarmConfig config;
    private readonly IStatusMap statusMap;
    private readonly IAlarmAgent alarmAgent;

    private object locker = new object();

    /// <summary>
    /// Every dependency is required, and a null one throws at construction. statusMap is also
    /// passed to the base class, which uses it to load the device caches.
    /// </summary>
    public TaskAlarm(
      IMessageBroker messageBroker,
      ITaskAlarmConfig config,
      IStatusMap statusMap,
      IAlarmAgent alarmAgent) : base(statusMap)
    {
      this.messageBroker = messageBroker ?? throw new ArgumentNullException(nameof(messageBroker));
      this.config = config ?? throw new ArgumentNullException(nameof(config));
      this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
      this.alarmAgent = alarmAgent ?? throw new ArgumentNullException(nameof(alarmAgent));
    }
    /// <summary>
    /// The whole run sits in a single try block, so an exception ends this tick for all remaining
    /// units. The exception is logged rather than rethrown.
    /// </summary>
    protected override void OnTimerElapsed(object state)
    {
      try
      {
        AbstractionsLogging.Logger.Info("Work has been started...");

        // The statuses are materialized once, so the unit pass and the detector pass both test
        // against the same snapshot instead of querying the status map again for each unit.
        var allDiagnosticStatuses = statusMap.DiagnosticStatus.GetAll().ToList();

        foreach(var du in detectionunitsCache)
        {
          // A status matches when its AssociatedAsset equals the unit's Uid and it has a parameter
          // whose key is the ProcessId enum number written as a string. That parameter's value,
          // cast to int, must equal Altered. The value has to be a boxed int for the cast, and any
          // other type throws into the catch below.
          var isUnitAltered = allDiagnosticStatuses.Any(s => s.AssociatedAsset == du.Uid && s.Parameters.Any(p => p.Key == ((int)ParameterName.ProcessId).ToString() && (int)p.Value == (int)DeviceStatusType.Altered));

          // If Select returns null, the null-conditional chain yields null, which is treated as no
          // open alarm. Only alarms with a null EndTime count as open.
          var wellKnownAlarm = alarmAgent.Select(du.Type, du.Uid)?.Where(a => a.Code == "Access Point not reachable" && a.EndTime == null)?.FirstOrDefault();

          // Collects everything for this unit so it is sent as a single AlarmCollection message.
          var alarms = new List<Alarm>();
          if(isUnitAltered)
          {
            // Refreshing the existing open alarm instead of creating another one prevents
            // duplicate open alarms with the same code for one unit.
            if(wellKnownAlarm != null)
            {
              // An existing alarm is reused so it keeps its Uid and the StartTime of when the
              // fault began.
              wellKnownAlarm.AssociatedAsset = du.Uid;
              wellKnownAlarm.ExternalId = string.Empty;
              wellKnownAlarm.Description = "Access Point not reachable";
              alarms.Add(wellKnownAlarm);
            }
            else
            {
              // A new alarm gets a fresh Guid as its Uid and the current clock time as its
              // StartTime, and it stays open with EndTime null.
              alarms.Add(new Alarm()
              {
                AssociatedAsset = du.Uid,
                Code = "Access Point not reachable",
                EndTime = null,
                ExternalId = string.Empty,
                StartTime = Libs.Abstractions.Clock.Now,
                Uid = Guid.NewGuid().ToString(),
                Description = "Access Point not reachable"
              });
            }
          }
          else
          {
            // For a healthy unit, any open alarm is closed. With no open alarm nothing is added,
            // so nothing is sent.
            TryToCloseAndInsert(wellKnownAlarm, alarms, du);
          }

          // A message goes out only when something was raised, refreshed or closed. A refreshed
          // alarm is resent on every tick while the unit stays Altered. A failed send is only
          // logged and is not retried.
          if(alarms.Any())
          {
            if(!messageBroker.Send(config.AlarmQueue, new AlarmCollection(new AssetAlarms { AssetUid = du.Uid, Alarms = alarms })))
            {
              AbstractionsLogging.Logger.Warn($"Current alarms for detection unit {du.Id} have not been sent");
            }
          }
        }

        foreach(var du in detectionunitsCache)
        {
          // Every cached unit has a key here, because GetDevices builds both caches in one loop.
          // Units without detectors are skipped, so their detector alarms are never changed.
          if(detectorsCache[du.Id].Any())
          {
            var alarms = new List<Alarm>();

            // Uses the same Altered test as the unit pass, applied to each detector's Uid, and
            // collects the Codes of the failing detectors for the alarm parameter.
            var alteredDetectorCodes = detectorsCache[du.Id]
              .Where(d => allDiagnosticStatuses.Any(s => s.AssociatedAsset == d.Uid && s.Parameters.Any(p => p.Key == ((int)ParameterName.ProcessId).ToString() && (int)p.Value == (int)DeviceStatusType.Altered))).Select(d => d.Code).ToList();

            // An empty string here means no detector is Altered.
            string alarmToBeInserted = string.Empty;

            // Severity by count: 0 leaves the string empty, 1 gives "Detector Failure", 2 or 3
            // gives "Severe Detector Failure", and 4 or more gives "Critical Detector Failure".
            if(alteredDetectorCodes.Count == 1)
            {
              alarmToBeInserted = "Detector Failure";
            }
            else if(alteredDetectorCodes.Count == 2 || alteredDetectorCodes.Count == 3)
            {
              alarmToBeInserted = "Severe Detector Failure";
            }
            else if(alteredDetectorCodes.Count > 3)
            {
              alarmToBeInserted = "Critical Detector Failure";
            }

            // Each severity is looked up with its own Select call. Any of the three can be null,
            // and TryToCloseAndInsert ignores a null alarm.
            var openDetectorFailureAlarm = alarmAgent.Select(du.Type, du.Uid)?.Where(a => a.Code == "Detector Failure" && a.EndTime == null)?.FirstOrDefault();
            var openSevereFailureAlarm = alarmAgent.Select(du.Type, du.Uid)?.Where(a => a.Code == "Severe Detector Failure" && a.EndTime == null)?.FirstOrDefault();
            var openCriticalFailureAlarm = alarmAgent.Select(du.Type, du.Uid)?.Where(a => a.Code == "Critical Detector Failure" && a.EndTime == null)?.FirstOrDefault();

            // No detector is failing, so every open severity is closed.
            if(alarmToBeInserted == string.Empty)
            {
              TryToCloseAndInsert(openDetectorFailureAlarm, alarms, du);
              TryToCloseAndInsert(openSevereFailureAlarm, alarms, du);
              TryToCloseAndInsert(openCriticalFailureAlarm, alarms, du);
            }
            else if(alarmToBeInserted == "Detector Failure")
            {
              // Refreshing keeps the alarm's Uid and StartTime, but its Parameters are replaced
              // with the current list of failing detectors.
              if(openDetectorFailureAlarm != null)
              {
                openDetectorFailureAlarm.AssociatedAsset = du.Uid;
                openDetectorFailureAlarm.ExternalId = string.Empty;
                openDetectorFailureAlarm.Description = "One sensor zone not reporting";
                openDetectorFailureAlarm.Parameters = new List<Parameter>
                { 
                  new Parameter { Key = "Not reporting sensor zones", Value = string.Join(",", alteredDetectorCodes) }
                };
                alarms.Add(openDetectorFailureAlarm);
              }
              else
              {
                alarms.Add(new Alarm()
                {
                  AssociatedAsset = du.Uid,
                  Code = "Detector Failure",
                  EndTime = null,
                  ExternalId = string.Empty,
                  StartTime = Libs.Abstractions.Clock.Now,
                  Uid = Guid.NewGuid().ToString(),
                  Description = "One sensor zone not reporting",
                  Parameters = new List<Parameter>
                  {
                    new Parameter { Key = "Not reporting sensor zones", Value = string.Join(",", alteredDetectorCodes) }
                  }
                });
              }

              // Closing the other two severities leaves at most one detector-failure severity open
              // per unit after this message.
              TryToCloseAndInsert(openSevereFailureAlarm, alarms, du);
              TryToCloseAndInsert(openCriticalFailureAlarm, alarms, du);
            }
            else if(alarmToBeInserted == "Severe Detector Failure")
            {
              if(openSevereFailureAlarm != null)
              {
                openSevereFailureAlarm.AssociatedAsset = du.Uid;
                openSevereFailureAlarm.ExternalId = string.Empty;
                openSevereFailureAlarm.Description = "2 or 3 sensor zones not reporting";
                // With failing detector Codes A and B, the parameter value becomes "A,B".
                openSevereFailureAlarm.Parameters = new List<Parameter>
                { 
                  new Parameter { Key = "Not reporting sensor zones", Value = string.Join(",", alteredDetectorCodes) }
                };
                alarms.Add(openSevereFailureAlarm);
              }
              else
              {
                alarms.Add(new Alarm()
                {
                  AssociatedAsset = du.Uid,
                  Code = "Severe Detector Failure",
                  EndTime = null,
                  ExternalId = string.Empty,
                  StartTime = Libs.Abstractions.Clock.Now,
                  Uid = Guid.NewGuid().ToString(),
                  Description = "2 or 3 sensor zones not reporting",
                  Parameters = new List<Parameter>
                  {
                    new Parameter { Key = "Not reporting sensor zones", Value = string.Join(",", alteredDetectorCodes) }
                  }
                });
              }

              // Closes the lower and higher severities when the unit moves into or stays at this
              // level.
              TryToCloseAndInsert(openDetectorFailureAlarm, alarms, du);
              TryToCloseAndInsert(openCriticalFailureAlarm, alarms, du);
            }
            else if(alarmToBeInserted == "Critical Detector Failure")
            {
              if(openCriticalFailureAlarm != null)
              {
                openCriticalFailureAlarm.AssociatedAsset = du.Uid;
                openCriticalFailureAlarm.ExternalId = string.Empty;
                openCriticalFailureAlarm.Description = "More than 3 sensor zones not reporting";
                openCriticalFailureAlarm.Parameters = new List<Parameter>
                { 
                  new Parameter { Key = "Not reporting sensor zones", Value = string.Join(",", alteredDetectorCodes) }
                };
                alarms.Add(openCriticalFailureAlarm);
              }
              else
              {
                alarms.Add(new Alarm()
                {
                  AssociatedAsset = du.Uid,
                  Code = "Critical Detector Failure",
                  EndTime = null,
                  ExternalId = string.Empty,
                  StartTime = Libs.Abstractions.Clock.Now,
                  Uid = Guid.NewGuid().ToString(),
                  Description = "More than 3 sensor zones not reporting",
                  Parameters = new List<Parameter>
                  {
                    new Parameter { Key = "Not reporting sensor zones", Value = string.Join(",", alteredDetectorCodes) }
                  }
                });
              }

              // Closes the lower severities, so escalating to Critical ends the Detector and
              // Severe alarms in the same message.
              TryToCloseAndInsert(openDetectorFailureAlarm, alarms, du);
              TryToCloseAndInsert(openSevereFailureAlarm, alarms, du);
            }

            // Opened, refreshed and closed alarms for this unit travel together in one message.
            if(alarms.Any())
            {
              if(!messageBroker.Send(config.AlarmQueue, new AlarmCollection(new AssetAlarms { AssetUid = du.Uid, Alarms = alarms })))
              {
                AbstractionsLogging.Logger.Warn($"Current alarms for detection unit {du.Id} have not been sent");
              }
            }
          }
        }

        AbstractionsLogging.Logger.Info($"Work done.");
      }
      catch(Exception ex)
      {
        // Only the exception message is logged at error level, and the stack trace is logged only
        // at debug level.
        AbstractionsLogging.Logger.Error($"Error while accomplishing the task: {ex.Message}");
        AbstractionsLogging.Logger.Debug($"Details: {ex.StackTrace}");
      }
    }

    /// <summary>
    /// Closes an alarm in place: a null alarm, or one that already has an EndTime, adds nothing.
    /// Otherwise it stamps the current time as EndTime, resets the asset and ExternalId, and queues
    /// the alarm so the close is sent with the unit's other changes.
    /// </summary>
    private void TryToCloseAndInsert(Alarm alarm, List<Alarm> alarmCollection, Asset du)
    {
      if(alarm != null)
      {
        if(alarm.EndTime == null)
        {
          alarm.AssociatedAsset = du.Uid;
          alarm.ExternalId = string.Empty;
          alarm.EndTime = Libs.Abstractions.Clock.Now;

          alarmCollection.Add(alarm);
        }
      }
    }


    /// <summary>
    /// When disabled, the method returns without loading devices or starting the timer. The device
    /// caches are loaded only here, so devices added later are not seen until this method runs
    /// again.
    /// </summary>
    protected override Task ExecuteAsync(CancellationToken cancellationToken)
    {
      if(!config.Enabled)
      {
        return Task.CompletedTask;
      }

      GetDevices();

      messageBroker.Name = GetType().Name;

      // The timer starts last, after the caches are filled and the broker is named, so the first
      // tick already has devices to check.
      StartTimer(config.Timer);

      return Task.CompletedTask;
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }
  }
}
