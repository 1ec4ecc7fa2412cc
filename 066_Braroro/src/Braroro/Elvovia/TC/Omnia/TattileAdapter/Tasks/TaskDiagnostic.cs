/*
 * Periodically checks whether each cached detection unit answers on the network, then reports the
 * result for that unit, its detectors and any LPR unit at the same address. ExecuteAsync loads the
 * device caches once and starts the timer; when the task is disabled it returns at once and loads
 * no devices. Each tick, OnTimerElapsed starts one Pinger per detection unit without waiting, and
 * each pinger's StatusRetrieved event calls DetectionUnitStatusRetrieved, which turns the result
 * into Ok or Error. SendDiagnosticStatus puts that status on the diagnostic queue and, for assets
 * other than detectors, posts a reachability alarm through the REST client.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.Adapters.Utils;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Config;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TattileAdapter.Rest;
using TattileAdapter.Rest.Model;
using Clock = Braroro.Elvovia.TC.Libs.Abstractions.Clock;
using Alarm = TattileAdapter.Rest.Model.Alarm;
using AlarmCollection = TattileAdapter.Rest.Model.AlarmCollection;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Tasks
{
    public class TaskDiagnostic : TaskBase
    {
        private readonly IMessageBroker messageBroker;
        private readonly ITaskDiagnosticConfig config;
        private readonly IOmniaServerRestClient omniaServerRestClient;
        private readonly IDependencyResolver dependencyResolver;
        private readonly object locker = new object();

        public TaskDiagnostic(
            IMessageBroker messageBroker,
            IStatusMap statusMap,
            ITaskDiagnosticConfig config,
            IOmniaServerRestClient omniaServerRestClient,
            IDependencyResolver dependencyResolver,
            IOmniaMappingConfiguration omniaMappingConfiguration) : base(statusMap, omniaMappingConfiguration)
        {
            this.messageBroker = messageBroker ?? throw new ArgumentNullException(nameof(messageBroker));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.omniaServerRestClient = omniaServerRestClient ?? throw new ArgumentNullException(nameof(omniaServerRestClient));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        protected override void OnTimerElapsed(object state)
        {
            try
            {
                Logger.Info("Work has been started...");
                // The caches are filled only by GetDevices in ExecuteAsync, so an empty status map
                // at start-up leaves every later tick doing nothing.
                if (detectionunitsCache.Count == 0)
                {
                    return;  // there is no point to continue as there is no detectionunits for which the diagnostic should be retrieved
                }

                var currentIndex = 1;
                var detectionUnitCount = detectionunitsCache.Count;

                // The cache key is the unit's IP address string; an address IPAddress.Parse cannot
                // read throws, and the catch below then skips the remaining units for this tick.
                foreach (var du in detectionunitsCache)
                {
                    Logger.Info($"[{currentIndex}/{detectionUnitCount}] Getting diagnostic info of detection unit {du.Value.Uid}");
                    var pinger = new Pinger(System.Net.IPAddress.Parse(du.Key), du.Value, config.MaxNumberOfTries);
                    // Subscribing before SendAsync means a result raised during that call still
                    // reaches the handler.
                    pinger.StatusRetrieved += DetectionUnitStatusRetrieved;
                    // SendAsync is not awaited, so results arrive later through the event and
                    // "Work done." only means every ping was started.
                    pinger.SendAsync();
                    currentIndex++;
                }

                Logger.Info("Work done.");
            }
            catch (Exception e)
            {
                Logger.Error("Error while accomplishing the task: " + e.Message);
                Logger.Debug("Details: " + e.StackTrace);
            }
        }

        /// <summary>
        /// Devices are read once here, not on each tick, so assets added to the status map later
        /// are not pinged until the caches are rebuilt.
        /// </summary>
        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            if (!config.Enabled)
            {
                return Task.CompletedTask;
            }
            GetDevices();

            if (messageBroker != null)
            {
                messageBroker.Name = GetType().Name;
            }

            StartTimer(config.Timer);
            return Task.CompletedTask;
        }

        private void DetectionUnitStatusRetrieved(PingerStatus pingStatus, Asset detectionUnit)
        {
            try
            {
                // Any pinger result other than Success counts as Error.
                var status = pingStatus == PingerStatus.Success
                    ? WellKnownDetectionUnitStatusType.Ok
                    : WellKnownDetectionUnitStatusType.Error;

                // The resolver supplies a dictionary keyed by detector Uid in which each
                // detector's latest status is recorded.
                var duStatusCache = dependencyResolver.Resolve<Dictionary<string, WellKnownDetectionUnitStatusType>>();

                // A failure on the unit's own status or alarm is logged here, so its detectors and
                // LPR unit are still reported.
                try
                {
                    SendDiagnosticStatus(status, detectionUnit, AssetType.DetectionUnit);
                }
                catch (Exception e)
                {
                    Logger.Warn($"Unable to send diagnostic (and/or alarms) for detection unit {detectionUnit.Uid}: {e}");
                }

                if (detectorsCache.ContainsKey(detectionUnit.Id))
                {
                    // A failure for one detector is not caught per item, so it reaches the outer
                    // catch and skips the remaining detectors and the LPR unit.
                    foreach (var detector in detectorsCache[detectionUnit.Id])
                    {
                        duStatusCache.AddOrUpdate(detector.Uid, status);
                        SendDiagnosticStatus(status, detector, AssetType.Detector);
                    }
                }
                else
                {
                    Logger.Warn("Detectors not found for detection unit " + detectionUnit.Uid);
                }

                // The LPR unit is matched by the same IP_ADDRESS parameter that keyed the
                // detection unit, so both share one ping result.
                var lpruCacheKey = detectionUnit.Parameters.FirstOrDefault(p => p.Key == "IP_ADDRESS" && p.Value != null)?.Value?.ToString();
                if (lprunitsCache.ContainsKey(lpruCacheKey))
                {
                    SendDiagnosticStatus(status, lprunitsCache[lpruCacheKey], AssetType.LprUnit);
                }
            }
            catch (Exception e)
            {
                Logger.Warn($"Unable to send diagnostic (and/or alarms): {e}");
            }
        }

        private void SendDiagnosticStatus(
            WellKnownDetectionUnitStatusType status,
            Asset asset,
            AssetType assetType)
        {
            Logger.Info($"Sending diagnostic status {status} to {assetType} with UID {asset.Uid}");

            // Each message holds one status item, and its parameter with key "1" carries the
            // status as an integer value.
            var message = new DiagnosticStatusCollection
            {
                Items = new List<DiagnosticStatus>
                {
                    new DiagnosticStatus
                    {
                        AssociatedAsset = asset.Uid,
                        StatusTime = Clock.Now,
                        LastUpdateTime = Clock.Now,
                        Parameters = new List<Parameter>
                        {
                            new Parameter
                            {
                                Key = 1.ToString(),
                                Value = (int)status
                            }
                        }
                    }
                }
            };
            Logger.Info($"Sending diagnostic status: {status}");

            // A refused send is only logged, and the alarm below is still posted.
            if (!messageBroker.Send(config.DiagnosticStatusQueue, message))
            {
                Logger.Warn($"Current diagnostic status has not been sent");
            }

            // Detectors get only the queue status; detection units and LPR units also get the
            // alarm.
            if (assetType != AssetType.Detector)
            {
                var alarm = new AlarmCollection()
                {
                    Alarms = new System.Collections.Generic.List<Alarm>()
                    {
                        new Alarm()
                        {
                            // Each post carries a single timestamp, and T and Z in the format are
                            // copied literally, so Clock.Now is written as-is with no conversion
                            // to UTC.
                            Code = "Device not reachable",
                            Description = "Device not reachable",
                            StartTime = status == WellKnownDetectionUnitStatusType.Error ? Clock.Now.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture) : null, // If status Ok, we need null timestamp for the start time.
                            EndTime = status == WellKnownDetectionUnitStatusType.Error ? null :  Clock.Now.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture) // If status Error, we need null timestamp for the end time.

                        },
                    },
                };
                // Wait rethrows a failed post wrapped in an AggregateException; the caller's catch
                // logs it.
                omniaServerRestClient.PostAlarmAsync(alarm, asset.Uid, assetType).Wait();
            }
        }

        /// <summary>
        /// The broker is disposed only on explicit disposal, after the base class has run its own
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                this.messageBroker.Dispose();
            }
        }
    }
}
