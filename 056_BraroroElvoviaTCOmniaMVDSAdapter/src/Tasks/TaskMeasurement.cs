/*
 * Counts vehicle detections per detector on a timer and publishes them as traffic volume
 * measurements. ExecuteAsync loads the devices, marks the start of the first period and starts the
 * timer. Each tick reads every cached detector's measures since lastRun and sends one collection
 * to the live queue. lastRun is the state shared between ticks.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Abstractions.Data;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AbstractionsLogging = Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Tasks
{
  /// <summary>
  /// On every tick, sends for each detector that has Marksman measures since the previous tick the
  /// number of detections (measures with a nonzero FOM) over that period.
  /// </summary>
  public class TaskMeasurement : TaskBase
  {
    private readonly IMessageBroker messageBroker;
    private readonly ITaskMeasurementConfig config;
    private readonly IMarksmanMeasureDbRepository marksmanMeasureDbRepository;
    /// <summary>
    /// End of the previous period. It is set at start and again after each tick's reads, before
    /// anything is sent.
    /// </summary>
    private DateTime lastRun;

    public TaskMeasurement(
      IMessageBroker messageBroker,
      ITaskMeasurementConfig config,
      IStatusMap statusMap,
      IMarksmanMeasureDbRepository marksmanMeasureDbRepository) : base(statusMap)
    {
      this.messageBroker = messageBroker ?? throw new ArgumentNullException(nameof(messageBroker));
      this.config = config ?? throw new ArgumentNullException(nameof(config));
      this.marksmanMeasureDbRepository = marksmanMeasureDbRepository ?? throw new ArgumentNullException(nameof(marksmanMeasureDbRepository));
    }

    protected override void OnTimerElapsed(object state)
    {
      try
      {
        AbstractionsLogging.Logger.Info("Work has been started...");

        // A single timestamp serves as the query bound, the measurement and sample times and the
        // next lastRun, so consecutive periods meet without a gap.
        var now = Clock.Now;
        var measurements = new List<Measurement>();

        foreach(var detector in detectorsCache.Values.SelectMany(d => d))
        {
          // The period is (lastRun, now]: a measure taken exactly at a tick counts once.
          var measures = marksmanMeasureDbRepository.GetMarksmanMeasures(detector.Id.ToString(), lastRun, now).Where(m => m.Timestamp > lastRun).ToList();
          // A detector with no measures in the period sends nothing, not a zero count. One whose
          // measures all have FOM 0 sends a sample of 0.
          if(measures.Any())
          {
            measurements.Add(new Measurement
            {
              AssociatedAsset = detector.Uid,
              MeasurementTime = now,
              Type = MeasurementType.Traffic,
              Samples = new List<Sample>
              {
                new Sample
                {
                  // Period is truncated to whole seconds, so a tick 60.7 s after the last one
                  // gives 60. For Value, 5 measures of which 2 have FOM 0 give 3.
                  SampleTime = now,
                  Period = (int)(now - lastRun).TotalSeconds,
                  Value = measures.Count(m => m.FOM != 0),
                  Type = new SampleTypeInfo { Type = SampleType.Volume, Unit = SampleUnitType.Vehicle },
                  Accuracy = 100
                }
              }
            });
          }
        }

        // Moved on before sending, so a failed send is only logged and its period is never read
        // again. An exception before this line leaves lastRun unchanged, and the next tick covers
        // both periods.
        lastRun = now;

        // Nothing is sent when no detector had measures; all detectors go out in one Send.
        if(measurements.Any() && !messageBroker.Send(config.OutcomingQueueLive, new MeasurementCollection(measurements)))
        {
          AbstractionsLogging.Logger.Warn("Cannot send measurement to topic");
        }

        AbstractionsLogging.Logger.Info($"Work done.");
      }
      catch(Exception ex)
      {
        // Every failure in the tick is logged here, so no exception leaves OnTimerElapsed.
        AbstractionsLogging.Logger.Error($"Error while accomplishing the task: {ex.Message}");
        AbstractionsLogging.Logger.Debug($"Details: {ex.StackTrace}");
      }
    }

    protected override Task ExecuteAsync(CancellationToken cancellationToken)
    {
      // When disabled, no devices are read and no timer is started.
      if(!config.Enabled)
      {
        return Task.CompletedTask;
      }

      // Must come before the timer starts, because each tick reads the detector cache.
      GetDevices();

      // The first tick counts only measures taken after the task started, not older rows.
      lastRun = Clock.Now;

      messageBroker.Name = GetType().Name;

      StartTimer(config.Timer);

      return Task.CompletedTask;
    }
  }
}
