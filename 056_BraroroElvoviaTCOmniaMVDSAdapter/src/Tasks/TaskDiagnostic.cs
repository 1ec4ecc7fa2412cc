/*
 * On each tick, reads the status mapping file, gathers the latest unprocessed detector measures
 * for each cached unit, and derives one status per unit. Detectors with too many nonzero FOM
 * readings in a time window count as failures. Of the remaining detectors, those with a positive
 * FOM are weighed against those with a zero FOM, and the unit is Detection when the first count is
 * at least the second, otherwise Empty. The status is stored in the status map under "MVDS" and
 * sent to the status queue only when its code changes. Per-unit results are then inserted in bulk,
 * and the gathered measures are marked processed.
 */
using Microsoft.Extensions.Configuration;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Abstractions.Data;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Config;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static System.Math;
using AbstractionsClock = Braroro.Elvovia.TC.Libs.Abstractions.Clock;
using AbstractionsDebugLogger = Braroro.Elvovia.TC.Libs.Abstractions.Logging.Logger;
using AbstractionsLogging = Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Tasks
{
  public class TaskDiagnostic : TaskBase
  {
    private readonly IMessageBroker messageBroker;
    private readonly ITaskDiagnosticConfig config;
    private readonly IStatusMap statusMap;
    private readonly IMarksmanMeasureDbRepository marksmanMeasureDbRepository;
    private ConcurrentDictionary<int, List<(DetectionUnitStatusType status, int numberOfHits, double percentage)>> statusCounter;

    public TaskDiagnostic(
      IMessageBroker messageBroker,
       ITaskDiagnosticConfig config,
       IStatusMap statusMap,
       IMarksmanMeasureDbRepository marksmanMeasureDbRepository) : base(statusMap)
    {
      this.messageBroker = messageBroker ?? throw new ArgumentNullException(nameof(messageBroker));
      this.config = config ?? throw new ArgumentNullException(nameof(config));
      this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
      this.marksmanMeasureDbRepository = marksmanMeasureDbRepository ?? throw new ArgumentNullException(nameof(marksmanMeasureDbRepository));
    }
    protected override void OnTimerElapsed(object state)
    {
      try
      {
        AbstractionsLogging.Logger.Info("Work has been started...");

        Data.Import.ImportHelper importHelper = new Data.Import.ImportHelper();
        // The mapping file is read again on every tick, so changes to it apply from the next run.
        WellKnownStatusMapping wellKnownStatusMapping = importHelper.ReadStatusMappingFromXml(config.StatusFile);


        // A missing or empty mapping ends the run before any measure is read, which leaves all
        // measures unprocessed.
        if(wellKnownStatusMapping == null || wellKnownStatusMapping.Mappings == null || !wellKnownStatusMapping.Mappings.Any())
        {
          AbstractionsLogging.Logger.Warn("Well known status mapping is empty");

          return;
        }


        List<MarksmanMeasure> measures = new List<MarksmanMeasure>();
        foreach(int accesspointId in detectorsCache.Keys)
        {
          if(detectorsCache[accesspointId].Any())
          {
            // Measures are requested by the Ids of each unit's detectors. Units with no detectors
            // contribute nothing.
            measures.AddRange(marksmanMeasureDbRepository.SelectLatestUnprocessed(detectorsCache[accesspointId].Select(dd => dd.Id).ToList()));
          }
          else
          {
            AbstractionsLogging.Logger.Warn($"Detection unit {accesspointId} does not have detectors");
          }
        }

        // With no new measures, nothing is computed, stored or marked processed.
        if(!measures.Any())
        {
          AbstractionsLogging.Logger.Info($"Work done.");
          return;
        }

        AbstractionsLogging.Logger.Info($"{measures.Count()} unproccessed lines in Marksman detector for AccessPoint");

        List<MarksmanResult> marksmanResults = new List<MarksmanResult>();

        foreach(Asset du in detectionunitsCache)
        {
          if(detectorsCache[du.Id].Any())
          {
            // A unit with no unprocessed measure of its own is passed over; its status stays as stored.
            List<MarksmanMeasure> unitMeasures = measures.Where(m => detectorsCache[du.Id].Any(d => d.Id == Convert.ToInt32(m.DetectorHWId))).ToList();
            if(!unitMeasures.Any())
            {
              continue;
            }

            // The TimeSpan arguments are days, hours, minutes, seconds and milliseconds, so
            // DetectorFailureTime is in minutes. A value of 10 checks the interval from 10 minutes
            // before each measure's timestamp up to that timestamp.
            var ms = new TimeSpan(0, 0, config.DetectorFailureTime, 0, 0);
            // A detector is in failure when, within the window ending at a measure's timestamp,
            // more than Sensitivity measures have a nonzero FOM. With Sensitivity 3, four nonzero
            // readings mark it. Measures are queried once per measure of the unit, and each detector
            // counts once.
            List<int> detectorInFailure = unitMeasures.Where
              (d =>
                marksmanMeasureDbRepository.GetMarksmanMeasures(d.DetectorHWId, d.Timestamp - ms, d.Timestamp).Count(a => a.FOM != 0) > config.Sensitivity)
              .Select(dd => Convert.ToInt32(dd.DetectorHWId))
              .Distinct()
              .ToList();

            // fomMeasures and recoveryMeasures count detectors, not measures, and look at all
            // gathered measures. A detector with both a positive and a zero reading counts in
            // both. Example: five detectors, one failed, three with a positive FOM and two with a
            // zero FOM gives 3 against 2, so the status is Detection.
            int fomMeasures = detectorsCache[du.Id].Count(d => !detectorInFailure.Contains(d.
              Id) &&
            measures.Any(m => Convert.ToInt32(m.DetectorHWId) == d.Id && m.FOM > 0));
            int recoveryMeasures = detectorsCache[du.Id].Count
              (d => !detectorInFailure.Contains(d.Id) && measures.Any(m => Convert.ToInt32(m.DetectorHWId) == d.Id && m.FOM == 0));

            // A tie, including 0 against 0, gives Detection. The "D" format writes the enum's
            // numeric value as a string.
            string resultCode = (fomMeasures >= recoveryMeasures ?
                  WellKnownDetectionUnitStatusType.Detection
                  : WellKnownDetectionUnitStatusType.Empty).ToString("D");

            AbstractionsLogging.Logger.Info($"Sending {resultCode} for  Detection unit {du.Id} - fom:{fomMeasures} - recovery:{recoveryMeasures}");

            // WorkSum and DurationMs are always 0. StartTime is the newest timestamp of the unit's
            // first detector, or the newest across the unit's measures if that detector has none.
            // First() cannot fail because unitMeasures was checked to be non-empty.
            DetectionUnitStatusType detectionUnitStatusType = new DetectionUnitStatusType()
            {
              Code = resultCode,
              DetectorFailures = detectorInFailure.Count,
              FOMSum = fomMeasures,
              RecoverySum = recoveryMeasures,
              WorkSum = 0,
              NumberOfDetectors = detectorsCache[du.Id].Count,
              DurationMs = 0,
              StartTime = (unitMeasures.Where(m => Convert.ToInt32(m.DetectorHWId) == detectorsCache[du.Id][0].Id).OrderByDescending(m => m.Timestamp).FirstOrDefault() ?? unitMeasures.OrderByDescending(m => m.Timestamp).First()).Timestamp.Ticks
            };

            // One result per evaluated unit, collected for a single bulk insert after the loop.
            marksmanResults.Add(new MarksmanResult()
            {
              DetectionUnitId = du.Id,
              ObservationPeriodMinutes = config.ObservationPeriodMinutes,
              RecoveryMeasures = recoveryMeasures,
              FomMeasures = fomMeasures,
              DetectorFailures = detectorInFailure.Count(),
              WorkSum = 0
            });

            // Codes are compared as integers. A missing stored status gives a null code, which
            // Convert.ToInt32 turns into 0.
            if(Convert.ToInt32(detectionUnitStatusType.Code) != Convert.ToInt32(statusMap.DetectionUnitStatusType.Get(du.Id, "MVDS")?.Code))
            {
              // The status is stored before sending, so a failed send is only logged. The same
              // code will not be sent again on later ticks unless it changes.
              statusMap.DetectionUnitStatusType.Set(du.Id, "MVDS", detectionUnitStatusType);

              if(!messageBroker.Send(QueueID.DetectionUnitStatus, detectionUnitStatusType))
              {
                AbstractionsLogging.Logger.Warn($"Detection Unit status  for detection unit {du.Id} has not been sent");
              }
            }
            else
            {
              // Stored even when the code is unchanged, so the counts in the status map stay
              // current without a new message.
              statusMap.DetectionUnitStatusType.Set(du.Id, "MVDS", detectionUnitStatusType);
            }
          }
          else
          {
            AbstractionsLogging.Logger.Warn($"Detection unit {du.Id} does not have detectors");
          }
        }

        if(marksmanResults.Any())
        {
          AbstractionsLogging.Logger.Info($"Inserting in wolke - {marksmanResults.Count()}.");

          // Nothing is inserted when no unit produced a result, for example when every unit had no
          // new measures of its own.
          marksmanMeasureDbRepository.DetectionUnitAndDetectorStatus.InsertRange(marksmanResults);
        }
        else
        {
          AbstractionsLogging.Logger.Info($"Marksman results are empty");
        }

        // Marking happens last, so an exception earlier in the run leaves the measures unprocessed
        // and they are picked up again on the next tick.
        foreach(var detector in measures)
        {
          marksmanMeasureDbRepository.SetMarksmanMeasureProccessed(detector.Id);
        }

        AbstractionsLogging.Logger.Info($"Work done.");
      }
      catch(Exception ex)
      {
        AbstractionsLogging.Logger.Error($"Error while accomplishing the task: {ex.Message}");
        AbstractionsLogging.Logger.Debug($"Details: {ex.StackTrace}");
      }
    }

    /// <summary>
    /// The order matters: GetDevices must fill the caches before ConfigureStatusCounter reads them,
    /// and both must finish before the timer starts.
    /// </summary>
    protected override Task ExecuteAsync(CancellationToken cancellationToken)
    {
      if(!config.Enabled)
      {
        return Task.CompletedTask;
      }

      GetDevices();

      ConfigureStatusCounter();

      messageBroker.Name = GetType().Name;

      StartTimer(config.Timer);

      return Task.CompletedTask;
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }

    /// <summary>
    /// Rebuilds the counter with one empty list for each cached detection unit Id, so it must run
    /// after GetDevices.
    /// </summary>
    private void ConfigureStatusCounter()
    {
      statusCounter = new System.Collections.Concurrent.ConcurrentDictionary<int, List<(DetectionUnitStatusType status, int numberOfHits, double percentage)>>();
      detectionunitsCache.ForEach(d => statusCounter[d.Id] = new List<(DetectionUnitStatusType status, int numberOfHits, double percentage)>());
    }
  }
}
