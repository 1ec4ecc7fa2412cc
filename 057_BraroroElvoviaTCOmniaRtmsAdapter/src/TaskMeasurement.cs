/*
 * Reads traffic rows from the rtmsdata MySQL table every five minutes and publishes them to the
 * broker queue named by OutcomingQueueLive. On each tick OnTimerElapsed reads the five-minute
 * window ending at the aligned current period for each cached detection unit. When the row count
 * equals five rows per detector, it builds one unclassified and one classified measurement list
 * and sends them as separate messages. A wrong row count raises an alarm and stores a not-found
 * record, and periods skipped between ticks, found through a persisted LastRun value, are stored
 * the same way. A second timer started in ExecuteAsync runs RecoverData, which retries the stored
 * records and deletes those that were sent or are older than the recovery horizon.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Config;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Data.Models;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Network;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Rest;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.WorkerService;
using ITimer = Braroro.Elvovia.TC.Libs.Abstractions.Util.ITimer;



namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Tasks
{
    /// <summary>
    /// Measurement Task
    /// </summary>
    public class TaskMeasurement : TaskBase
    {
        private readonly IMessageBroker messageBroker;
        private readonly ITaskMeasurementConfig config;
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMySqlDataLink mySqlDataLink;
        private readonly IOmniaServerRestClient omniaServerRestClient;
        private readonly IAlarmService alarmService;
        /// <summary>
        /// Records keyed by detection unit Id and period end; OnTimerElapsed and
        /// RecoverMissingPeriods add them, and RecoverData reads and deletes them.
        /// </summary>
        private readonly IRepository<MeasureNotFoundDb> measureNotFoundRepository;
        /// <summary>
        /// Only the "LastRun" key is read and written here, as text in yyyyMMdd-HHmm form.
        /// </summary>
        private readonly IRepository<ConfigDB> configRepository;
        private readonly object locker = new object();
        /// <summary>
        /// Created and started in ExecuteAsync; it calls RecoverData on its own schedule,
        /// independent of the main task timer.
        /// </summary>
        private ITimer timerForRecovery;
        private readonly int recoveryTimerInterval; // seconds

        /// <summary>
        /// Constructor
        /// </summary>
        public TaskMeasurement(
            IMessageBroker messageBroker
            , IStatusMap statusMap
            , IMySqlDataLink mySqlDataLink
            , ITaskMeasurementConfig config
            , IOmniaServerRestClient omniaServerRestClient
            , IAlarmService alarmService
            , IDependencyResolver dependencyResolver
            , IRepository<MeasureNotFoundDb> measureNotFoundRepository
            , IRepository<ConfigDB> configRepository)
            : base(statusMap)
        {
            this.messageBroker =
                messageBroker ?? throw new ArgumentNullException(nameof(messageBroker));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.dependencyResolver = dependencyResolver ??
                                      throw new ArgumentNullException(nameof(dependencyResolver));
            this.mySqlDataLink =
                mySqlDataLink ?? throw new ArgumentNullException(nameof(mySqlDataLink));
            this.omniaServerRestClient = omniaServerRestClient ??
                                         throw new ArgumentNullException(nameof(omniaServerRestClient));
            this.alarmService =
                alarmService ?? throw new ArgumentNullException(nameof(alarmService));
            this.measureNotFoundRepository = measureNotFoundRepository ??
                                             throw new ArgumentNullException(
                                                 nameof(measureNotFoundRepository));
            this.configRepository = configRepository ??
                                    throw new ArgumentNullException(nameof(configRepository));
            // config has already passed its null check above, so this cannot throw; for example,
            // 10 minutes becomes 600 seconds.
            this.recoveryTimerInterval = config.RecoveryTimerIntervalInMinutes * 60;    
        }

        /// <summary>
        /// This task collects the measurements of the detection unit
        /// </summary>
        /// <param name="state">state per task (not used)</param>
        protected override void OnTimerElapsed(object state)
        {
            try
            {
                Logger.Info("Work has been started...");
                
                GetAssetsFromCache();
                
                // The period end is local time aligned to a 300-second boundary, and every query
                // window and sample time in this tick is derived from it.
                var endPeriod = Clock.Now.ToLocalTime().RoundToPeriod(300);
            
                // The previous value has to be read before SetLastRun overwrites it, because the
                // gap check below compares the two.
                var lastRun = GetLastRun();
                // LastRun advances before any unit is processed, so if processing later throws,
                // the next tick sees no gap for this period.
                var saved = SetLastRun(endPeriod);
                
                Logger.Info($"Version 2 Last run time saved: {saved}, previous was: {lastRun}");


                // MinValue means no LastRun was stored yet, as on the first run, so there is no
                // gap to recover.
                if (lastRun != DateTime.MinValue)
                {
                    var diff = saved - lastRun;

                    // A gap longer than one period means timer ticks were missed. For example,
                    // last run 10:00 and now 10:20 queues 10:05, 10:10 and 10:15 for
                    // recovery.
                    if (diff.TotalMinutes > 5)
                    {
                        RecoverMissingPeriods(lastRun, saved);
                    }
                }
                
                // Units whose ExternalId has no detectors in the cache are skipped entirely, with
                // no alarm and no not-found record.
                foreach (var item in detectionunitsCache)
                {
                    if (detectorsCache.ContainsKey(item.ExternalId))
                    {
                        // The expected row count is five per detector; for example, a unit with 3
                        // detectors must return exactly 15 rows.
                        const int DETECTOR_COUNT = 5;
                        var laneNumberCount = detectorsCache[item.ExternalId].Count();

                        // The window is half-open, (endPeriod - 300 s, endPeriod]; with endPeriod
                        // 10:05 it takes rows after 10:00:00 up to 10:05:00, so a boundary row
                        // falls in only one period.
                        var selectedRows = mySqlDataLink.ExecuteQuery($"SELECT * FROM rtmsdata WHERE date <= '{endPeriod:yyyy-MM-dd HH:mm:ss}' and date > '{endPeriod.AddSeconds(-300):yyyy-MM-dd HH:mm:ss}' and id = '{EscapeSqlLiteral(item.ExternalId)}'");
                        
                        // Both fewer and more rows than expected are treated as a missing
                        // measurement, which sends the unit to the else branch.
                        if (selectedRows.Rows.Count == (DETECTOR_COUNT * laneNumberCount))
                        {
                            // The unclassified list is built and sent first and the classified
                            // list second, each as its own MeasurementCollection message.
                            new []
                            {
                                GetNotClassifiedMeasurementToSend(endPeriod, item.ExternalId, selectedRows.Select()), 
                                GetClassifiedMeasurementToSend(endPeriod, item.ExternalId, selectedRows.Select())
                            }.ForEachItem(measurementsPerDU =>
                            {
                                if (measurementsPerDU.Any())
                                {
                                    var dataMessage = new MeasurementCollection(measurementsPerDU);
                                    
                                    Logger.Info("Sending measures to topic " + config.OutcomingQueueLive);
                                    if (dataMessage.Items.Count > 0)
                                    {
                                        if (!messageBroker.Send(config.OutcomingQueueLive, dataMessage))
                                        {
                                            Logger.Warn("Cannot send measurement to topic");
                                        }
                                    }
                                }
                            });
                            
                            // The alarm is cleared once the row count matches, whatever the send
                            // results were.
                            alarmService.SetAlarm(item.Uid, AlarmType.LastMeasurementNotFound, false);
                        }
                        else
                        {
                            Logger.Info(
                                $"No measurements found for period {endPeriod} and detection unit with ExternalId {item.ExternalId}");
                            
                            alarmService.SetAlarm(item.Uid, AlarmType.LastMeasurementNotFound, true);
                            
                            // The lookup on (Id, endPeriod) keeps a period that is already queued
                            // from being added twice.
                            var m = measureNotFoundRepository.Get(new object[] {item.Id, endPeriod});
                            
                            if (m == null)
                            {
                                measureNotFoundRepository.Add(new MeasureNotFoundDb()
                                {
                                    DetectionUnitId = item.Id,
                                    TimeStamp = endPeriod,
                                    ExternalId = item.ExternalId
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends this tick, so units after the failing one are not processed
                // until the next tick.
                Logger.Error("Error while accomplishing the task: " + ex.Message);
                Logger.Debug("Details: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Queues every five-minute period after lastRun up to, but not including, saved for every
        /// cached detection unit, so the recovery timer can retry them. The count logged includes
        /// periods that were already queued.
        /// </summary>
        private void RecoverMissingPeriods(DateTime lastRun, DateTime saved)
        {
            // The period equal to saved is excluded because the current tick processes it right
            // after this call.
            Logger.Info("Setting missing periods to be recovered");
            var totalSetToRecover = 0;
            
            // Every cached unit is queued, including units with no detectors in the cache, which
            // the later steps then skip.
            foreach (var item in detectionunitsCache)
            {
                for (var period = lastRun.AddMinutes(5); period < saved; period = period.AddMinutes(5))
                {
                    // The counter goes up before the existence check, so it counts periods already
                    // queued as well as new ones; 3 missed periods over 2 units give 6.
                    totalSetToRecover++;
                    var m = measureNotFoundRepository.Get(new object[] { item.Id, period });

                    if (m == null)
                    {
                        measureNotFoundRepository.Add(new MeasureNotFoundDb()
                        {
                            DetectionUnitId = item.Id,
                            TimeStamp = period,
                            ExternalId = item.ExternalId
                        });
                    }
                }
            }
            
            Logger.Info($"Total periods set to be recovered: {totalSetToRecover}");
        }


        /// <inheritdoc/>
        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            // With the task disabled, neither the recovery timer nor the main timer is started.
            if (!config.Enabled)
            {
                return Task.CompletedTask;
            }
            
            GetAssetsFromCache();
            
            // The recovery timer gets the interval in seconds as computed in the constructor, and
            // the name "RecoveryMeasure".
            timerForRecovery = dependencyResolver.Resolve<ITimerFactory>().CreateInstance(RecoverData, recoveryTimerInterval,
                "RecoveryMeasure");
            timerForRecovery.Start();
            
            StartTimer(config.Timer);
            messageBroker.Name = GetType().Name;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds one Measurement per detector of the unit, with one classification entry for each
        /// of six vehicle classes, filled from the volume0 to volume5 columns of the rows for that
        /// detector's lane.
        /// </summary>
        private List<Measurement> GetClassifiedMeasurementToSend(DateTime endPeriod, string detectionUnitExternalId, DataRow[] dataRows)
        {
            var measurements = new List<Measurement>();

            foreach (var item in detectorsCache[detectionUnitExternalId])
            {
                var measurement = new Measurement
                {
                    AssociatedAsset = item.Uid,
                    MeasurementTime = Clock.Now,
                    Classifications = new List<MeasurementClassificationData>(),
                    Type = MeasurementType.Traffic
                };
                
                int numClasses = 6;

                // du is null when no cached unit has this ExternalId; each classification UId is
                // then null.
                var du = detectionunitsCache.FirstOrDefault(d => d.ExternalId == detectionUnitExternalId);

                for (int classNumber = 0; classNumber < numClasses; classNumber++)
                {
                    // The UId is the classNumber-th distinct classification of the unit, so the
                    // unit needs at least six distinct classifications, or ElementAt throws and
                    // the caller's catch ends the run.
                    var classData = new MeasurementClassificationData
                    {
                        UId = du?.MeasurementClassifications.Distinct().ToList().ElementAt(classNumber),
                        Samples = new List<Sample>(),
                    };

                    // The lane is the number after the first "-" in the detector ExternalId; for
                    // example, "X-2" gives lane 2, and text without a numeric second segment
                    // throws.
                    var laneNumber = int.Parse(item.ExternalId.Split("-")[1]);
                    
                    // The zone column is zero-based, so zone 1 matches lane 2.
                    var selectedRows = dataRows.Where(r => int.Parse(r["zone"].ToString()) + 1 == laneNumber).ToArray();

                    if (selectedRows.Any())
                    {
                        var sumVolume = selectedRows.Sum(r => int.Parse(r[$"volume{classNumber}"].ToString()));

                        // The sample is added only for a non-negative sum; a classification
                        // without rows gets no entry.
                        if (sumVolume >= 0)
                        {
                            var volume = new Sample
                            {
                                SampleTime = endPeriod,
                                Value = sumVolume,
                                Period = 300,
                                Type = new SampleTypeInfo { Type = SampleType.Volume, Unit = SampleUnitType.Vehicle },
                                Accuracy = 100
                            };

                            classData.Samples.AddRange(new List<Sample> { volume });

                            measurement.Classifications.Add(classData);
                        }
                    }
                    else
                    {
                        // With no rows for the lane this warning is logged once per class, six
                        // times per detector.
                        Logger.Warn($"Detector {item.ExternalId} not found in DB");
                    }
                }

                // The measurement is added even when none of its classes had rows, so each
                // detector yields an entry.
                measurements.Add(measurement);
            }
            
            return measurements;
        }

        /// <summary>
        /// Builds one Measurement per detector that has rows for its lane, with three samples:
        /// summed volume, volume-weighted average speed and volume-weighted average occupancy. A
        /// detector without rows gets only a warning and no measurement.
        /// </summary>
        private List<Measurement> GetNotClassifiedMeasurementToSend(DateTime endPeriod, string detectionUnitExternalId, DataRow[] dataRows)
        {
            var measurements = new List<Measurement>();

            foreach (var item in detectorsCache[detectionUnitExternalId])
            {
                var laneNumber = int.Parse(item.ExternalId.Split("-")[1]);
                    
                var selectedRows = dataRows
                    .Where(r => int.Parse(r["zone"].ToString()) + 1 == laneNumber).ToArray();

                if (selectedRows.Any())
                {
                    // The volume sum includes every row of the lane, even rows that the speed and
                    // occupancy averages leave out.
                    var sumVolume = selectedRows.Sum(r => int.Parse(r["volume"].ToString()));
                    // Values and weights use the same filter (speed above zero) and the same order
                    // by msg, so item i of each list comes from the same row; the speed column
                    // must hold whole numbers for int.Parse.
                    var speedAvg = GetWeightedAverageSpeed(selectedRows.Where(r => double.Parse(r["speed"].ToString()) > 0).OrderBy(r => int.Parse(r["msg"].ToString())).Select(r => int.Parse(r["speed"].ToString())).ToList(), selectedRows.Where(r => double.Parse(r["speed"].ToString()) > 0).OrderBy(r => int.Parse(r["msg"].ToString())).Select(r => int.Parse(r["volume"].ToString())).ToList());
                    // The occupancy rows are filtered by occupancy above zero, so the set of rows
                    // can differ from the one used for speed.
                    var occupancyAvg = GetWeightedAverageOccupancy(selectedRows.Where(r => double.Parse(r["occupancy"].ToString()) > 0).OrderBy(r => int.Parse(r["msg"].ToString())).Select(r => double.Parse(r["occupancy"].ToString())).ToList(), selectedRows.Where(r => double.Parse(r["occupancy"].ToString()) > 0).OrderBy(r => int.Parse(r["msg"].ToString())).Select(r => int.Parse(r["volume"].ToString())).ToList());
                    
                    var measurement = new Measurement
                    {
                        AssociatedAsset = item.Uid,
                        MeasurementTime = Clock.Now,
                        Samples = new List<Sample>(),
                        Type = MeasurementType.Traffic
                    };

                    

                    var volume = new Sample
                    {
                        SampleTime = endPeriod,
                        Value = sumVolume,
                        Period = 300,
                        Type = new SampleTypeInfo { Type = SampleType.Volume, Unit = SampleUnitType.Vehicle },
                        Accuracy = 100
                    };

                    var speed = new Sample
                    {
                        SampleTime = endPeriod,
                        Value = speedAvg,
                        Period = 300,
                        Type = new SampleTypeInfo { Type = SampleType.AverageSpeed, Unit = SampleUnitType.KilometerPerHour }, // speed (km/h)
                        Accuracy = 100
                    };

                    var occupancy = new Sample
                    {
                        SampleTime = endPeriod,
                        Value = occupancyAvg,
                        Period = 300,
                        Type = new SampleTypeInfo { Type = SampleType.Occupancy, Unit = SampleUnitType.Percentage }, // percent (%)
                        Accuracy = 100
                    };

                    measurement.Samples.AddRange(new List<Sample> { volume, speed, occupancy });

                    measurements.Add(measurement);
                }
                else
                {
                    Logger.Warn("Detector " + item.ExternalId + " not found in DB");
                }
            }
            
            return measurements;
        }

        /// <summary>
        /// Sums speed times volume and divides by the total volume without rounding; for example,
        /// speeds 50 and 60 with volumes 2 and 3 give (100 + 180) / 5 = 56. A total volume of zero,
        /// including empty lists, returns 0.
        /// </summary>
        private double GetWeightedAverageSpeed(List<int> values, List<int> weights)
        {
            var totalWeight = weights.Sum();
            if (totalWeight == 0)
                return 0;

            var totalSum = 0;

            for (int i = 0; i < values.Count; i++)
            {
                totalSum += (int)Math.Floor((float)values[i]) * weights[i];
            }

            return (double)totalSum / totalWeight;
        }
        
        /// <summary>
        /// Weighted like the speed, but the result is rounded to a whole percent with midpoints
        /// away from zero; for example, 10.0 and 20.0 with weights 1 and 2 give 50 / 3 = 16.67,
        /// rounded to 17, and 12.5 rounds to 13, not 12.
        /// </summary>
        private double GetWeightedAverageOccupancy(List<double> values, List<int> weights)
        {
            var totalWeight = weights.Sum();
            if (totalWeight == 0)
                return 0;

            var totalSum = 0.0;

            for (int i = 0; i < values.Count; i++)
            {
                totalSum += values[i] * weights[i];
            }
            
            var total = totalSum / totalWeight;
            return Math.Round(total, MidpointRounding.AwayFromZero);
        }

        private void RecoverData(object sender)
        {
            try
            {
                // Uses the same aligned period end as OnTimerElapsed, and the horizon reaches
                // RecoveryPeriodInHours back from it.
                var endPeriod = Clock.Now.ToLocalTime().RoundToPeriod(300);
                
                var lowerBound = endPeriod.AddHours(-config.RecoveryPeriodInHours);

                Logger.Info($"Trying to recover period from {lowerBound:yyyy-MM-dd HH:mm:ss} to {endPeriod:yyyy-MM-dd HH:mm:ss}");
                
                var notFound = measureNotFoundRepository.GetAll();
                
                if (!notFound.Any())
                {
                    Logger.Info("No measures to recover");
                    return;
                }
                
                // Only records inside the horizon are counted here, but the loop below tries every
                // stored record.
                Logger.Info($"{notFound.Where(m => m.TimeStamp >= lowerBound).Count()} measures possibly to recover");
                
                var totalRecoverd = 0;

                // A single query loads every row in the horizon, and each record is then matched
                // in memory through DataTable.Select instead of querying per record.
                var selectedRows = mySqlDataLink.ExecuteQuery($"SELECT * FROM rtmsdata WHERE date <= '{endPeriod:yyyy-MM-dd HH:mm:ss}' and date >= '{lowerBound:yyyy-MM-dd HH:mm:ss}'");
                
                Logger.Info($"{selectedRows.Rows.Count} rows in MySQL DB measures found in the period");
                
                foreach (var measureNotFound in notFound)
                {
                    // Records whose ExternalId has no detectors in the cache stay stored until
                    // they fall behind the horizon and are deleted at the end.
                    if (detectorsCache.ContainsKey(measureNotFound.ExternalId))
                    {
                        // The filter uses the same half-open five-minute window as the live query,
                        // ending at the record's own timestamp.
                        var rows = selectedRows.Select(
                            $"id = '{EscapeFilterLiteral(measureNotFound.ExternalId)}' and date <= '{measureNotFound.TimeStamp:yyyy-MM-dd HH:mm:ss}' and date > '{measureNotFound.TimeStamp.AddSeconds(-300):yyyy-MM-dd HH:mm:ss}'");
                    
                        const int DETECTOR_COUNT = 5;
                        var laneNumberCount = detectorsCache[measureNotFound.ExternalId].Count();
                    
                        // The same exact count rule as the live path applies, so a period stays
                        // queued until MySQL holds all its rows.
                        if (rows.Count() == (DETECTOR_COUNT * laneNumberCount))
                        {
                            Logger.Info($"Measure ({measureNotFound}) found to be recovered");
                            
                            var measurementsWrapper = new []
                            {
                                GetNotClassifiedMeasurementToSend(measureNotFound.TimeStamp, measureNotFound.ExternalId, rows), 
                                GetClassifiedMeasurementToSend(measureNotFound.TimeStamp, measureNotFound.ExternalId, rows)
                            };
                            
                            var recovered = 0;
                            
                            measurementsWrapper.ForEachItem(measurementsPerDU =>
                            {
                                if (measurementsPerDU.Any())
                                {
                                    var dataMessage = new MeasurementCollection(measurementsPerDU);
                                
                                    if (dataMessage.Items.Count > 0)
                                    {
                                        if (messageBroker.Send(config.OutcomingQueueLive, dataMessage))
                                        {
                                            Logger.Info($"Measure ({measureNotFound}) recovered");

                                            totalRecoverd++;
                                            recovered++;
                                        }
                                        else
                                        {
                                            Logger.Warn("Cannot send recovered measurement to topic - trying to recover later");
                                            // This return leaves only the current lambda call, and
                                            // the record is not deleted unless at least one list
                                            // was sent.
                                            return;
                                        }
                                    }
                                }
                            });
                            
                            if (recovered > 0)
                            {
                                // The record is removed once at least one of the two lists was
                                // sent.
                                measureNotFoundRepository.Delete(measureNotFound);
                            }
                        } 
                    }                   
                }
                
                Logger.Info($"Total measures recovered: {totalRecoverd}");
                
                // Records older than the horizon are dropped whether or not they were recovered;
                // notFound is the snapshot read at the start of this run.
                measureNotFoundRepository.Delete(notFound.Where(m => m.TimeStamp < lowerBound));
            }
            catch (Exception e)
            {
                // Errors are logged and the next timer call tries again from the records still
                // stored.
                Logger.Warn(e);
            }
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value stays inside a MySQL single-quoted
        /// literal; null input gives null, which the interpolation renders as empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// DataTable filter expressions escape a quote by doubling it and give backslashes no
        /// special meaning, so only quotes are changed.
        /// </summary>
        private static string EscapeFilterLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        private DateTime GetLastRun()
        {
            var lastRunKey = configRepository.Get(new object[] { "LastRun" });

            if (lastRunKey != null)
            {
                // Text that does not match the format makes ParseExact throw, which the caller's
                // catch turns into a failed tick.
                return DateTime.ParseExact(lastRunKey.Value, "yyyyMMdd-HHmm", CultureInfo.InvariantCulture);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Inserts or updates the "LastRun" key, then reads it back, so the returned time has
        /// minute precision because the format drops seconds; for example, 10:20:45 would come back
        /// as 10:20. The update runs synchronously through Wait.
        /// </summary>
        private DateTime SetLastRun(DateTime timeToSet)
        {
            if (configRepository.Get(new object[] { "LastRun" }) == null)
            {
                configRepository.Add(new ConfigDB()
                {
                    Key = "LastRun",
                    Value = timeToSet.ToString("yyyyMMdd-HHmm")
                });
            }
            else
            {
                configRepository.UpdateAsync(new ConfigDB()
                {
                    Key = "LastRun",
                    Value = timeToSet.ToString("yyyyMMdd-HHmm")
                }).Wait();
            }

            return DateTime.ParseExact(configRepository.Get(new object[] { "LastRun" }).Value, "yyyyMMdd-HHmm", CultureInfo.InvariantCulture);
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // The base class is disposed first, and the broker only on explicit disposal, not from
            // a finalizer path.
            base.Dispose(disposing);
            if (disposing)
            {
                messageBroker?.Dispose();
            }
        }
    }
}
