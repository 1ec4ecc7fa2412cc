/*
 * Periodically reads each detection unit's state and last-update time from the rtms_live_view
 * table and turns them into diagnostic statuses. It publishes those statuses on the configured
 * queue and raises or clears the matching alarms. ExecuteAsync starts the timer only when the
 * config is enabled. Each tick then runs OnTimerElapsed, which calls GetAssetsFromCache and runs
 * one query. It sends a status for every cached detection unit and derives one for each of that
 * unit's cached detectors. Both send methods publish a one-item status collection through the
 * message broker, then map the status onto the two detection-unit alarms.
 */
using Newtonsoft.Json;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Config;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Network;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.Rest;
using Braroro.Elvovia.TC.Omnia.RtmsAdapter.WorkerService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;


namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Tasks
{
    public class TaskDiagnostic : TaskBase
    {
        private readonly IMessageBroker messageBroker;
        private readonly ITaskDiagnosticConfig config;
        private readonly IOmniaServerRestClient omniaServerRestClient;
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMySqlDataLink mySqlDataLink;
        private readonly IAlarmService alarmService;
        private readonly object locker = new object();

        /// <summary>
        /// Each injected dependency except statusMap is checked here, and a null one throws
        /// ArgumentNullException before the task can be started.
        /// </summary>
        public TaskDiagnostic(IMessageBroker messageBroker,
                              IStatusMap statusMap,
                              ITaskDiagnosticConfig config,
                              IOmniaServerRestClient omniaServerRestClient,
                              IDependencyResolver dependencyResolver,
                              IAlarmService alarmService,
                              IMySqlDataLink mySqlDataLink)
                          : base(statusMap)
        {
            this.messageBroker = messageBroker ?? throw new ArgumentNullException(nameof(messageBroker));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.omniaServerRestClient = omniaServerRestClient ?? throw new ArgumentNullException(nameof(omniaServerRestClient));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.mySqlDataLink = mySqlDataLink ?? throw new ArgumentNullException(nameof(mySqlDataLink));
            this.alarmService = alarmService ?? throw new ArgumentNullException(nameof(alarmService));
        }

        protected override void OnTimerElapsed(object timerState)
        {
            Logger.Info("Work has been started...");

            // Runs before the loop, which iterates detectionunitsCache and indexes detectorsCache
            // by each unit's ExternalId.
            GetAssetsFromCache();

            // A single query per tick loads every unit's row, and each unit is then matched in
            // memory with DataTable.Select instead of a query per unit.
            DataTable dt = mySqlDataLink.ExecuteQuery("SELECT DISTINCT id,enabled,State,lastUpdate FROM rtms_live_view");

            foreach (var detectionUnitAsset in detectionunitsCache)
            {
                // These defaults are what a unit gets when the query returned null: state 0, which
                // maps to NoInfo, stamped with the current time.
                int state = 0;
                DateTime upd = Clock.Now;
                if (dt != null)
                {
                    // Single quotes are doubled so the id stays one string literal in the filter
                    // expression, e.g. ExternalId A'1 becomes id = 'A''1'. Only the first matching
                    // row is used.
                    var row = dt.Select($"id = '{detectionUnitAsset.ExternalId?.Replace("'", "''")}'").FirstOrDefault();
                    if (row == null)
                    {
                        // Skipping means this unit and all of its detectors get no status and no
                        // alarm change on this tick.
                        Logger.Warn($"DetectionUnit with ExternalId {detectionUnitAsset.ExternalId} not in DB - detection unit will be deleted from cache next time assets alignment task runs");
                        continue;
                    }

                    try
                    {
                        // A null column value or non-numeric text makes int.Parse throw, and the
                        // catch turns both cases into state 0 (NoInfo).
                        state = int.Parse(row["State"]?.ToString());
                    }
                    catch (Exception)
                    {
                        Logger.Warn("Cannot cast status from DB - considering as NOINFO");
                        state = 0;
                    }
                    // On failure TryParse writes DateTime's default value into upd, so the current
                    // time is assigned again below rather than keeping that value.
                    if (!DateTime.TryParse(row["lastUpdate"]?.ToString(), out upd))
                    {
                        Logger.Warn($"Cannot get lastUpdate of device with id {row["id"]}");
                        upd = Clock.Now;
                    }
                }
                else
                {
                    state = 0;
                }

                WellKnownDetectionUnitStatusType dus = WellKnownDetectionUnitStatusType.NoInfo;
                // Database states map as 0 to NoInfo, 1 to Error and 2 to Ok. Any other number,
                // e.g. 3 or -1, falls to default and keeps the NoInfo set above.
                switch (state)
                {
                    case 0:
                        dus = WellKnownDetectionUnitStatusType.NoInfo;
                        break;
                    case 1:
                        dus = WellKnownDetectionUnitStatusType.Error;
                        break;
                    case 2:
                        dus = WellKnownDetectionUnitStatusType.Ok;
                        break;
                    default:
                        break;
                }

                // The unit's own status is sent and its alarms updated before any of its detectors
                // are handled.
                SendDiagnosticStatus(dus, upd, detectionUnitAsset, AssetType.DetectionUnit);

                foreach (var detector in detectorsCache[detectionUnitAsset.ExternalId])
                {
                    WellKnownTrafficDetectorStatusType trafDet;
                    // Each detector inherits its unit's status, with a unit Error reported as
                    // CommunicationError for the detector.
                    switch (dus)
                    {
                        case WellKnownDetectionUnitStatusType.Error:
                            trafDet = WellKnownTrafficDetectorStatusType.CommunicationError;
                            break;
                        case WellKnownDetectionUnitStatusType.NoInfo:
                            trafDet = WellKnownTrafficDetectorStatusType.NoInfo;
                            break;
                        case WellKnownDetectionUnitStatusType.Ok:
                            trafDet = WellKnownTrafficDetectorStatusType.Ok;
                            break;
                        default:
                            trafDet = WellKnownTrafficDetectorStatusType.NoInfo;
                            break;
                    }
                    // AssetType.DetectionUnit is passed here as well, so the alarm branch in
                    // SendDetectorDiagnosticStatus runs and sets alarms keyed by the detector's
                    // Uid.
                    SendDetectorDiagnosticStatus(trafDet, upd, detector, AssetType.DetectionUnit);
                }
            }

            Logger.Info("Work done.");
        }

        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            // When disabled, no timer is started, so OnTimerElapsed is never scheduled from here
            // and the returned task is already complete.
            if (!config.Enabled)
            {
                return Task.CompletedTask;
            }

            // The broker name is set before StartTimer so it is in place before any tick sends a
            // message.
            messageBroker.Name = GetType().Name;
            StartTimer(config.Timer);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds a single-item status message for one asset and sends it, then updates that
        /// asset's alarms when it is a detection unit.
        /// </summary>
        private void SendDiagnosticStatus(WellKnownDetectionUnitStatusType status, DateTime lastUpdate, Asset asset, AssetType assetType)
        {
            Logger.Info($"Sending diagnostic status {status} to {assetType} with UID {asset.Uid}");

            DiagnosticStatusCollection detectionUnitStatus = new DiagnosticStatusCollection()
            {
                Items = new List<DiagnosticStatus>()
            };

            // The status time uses the current clock, while the last update time carries the
            // lastUpdate argument read from the database.
            DiagnosticStatus diagnosticStatus = new DiagnosticStatus()
            {
                AssociatedAsset = asset.Uid,
                StatusTime = Clock.Now,
                LastUpdateTime = lastUpdate,
                Status = (int)status
            };
            detectionUnitStatus.Items.Add(diagnosticStatus);

            Logger.Info($"Sending diagnostic status: {status}");

            // A failed send is only logged. The alarm updates below still run, so alarms can
            // change even when no status message went out.
            if (!messageBroker.Send(config.DiagnosticStatusQueue, detectionUnitStatus))
            {
                Logger.Warn($"Current diagnostic status has not been sent");
            }

            // Ok clears both alarms, Error raises Disconnected and clears Off, and NoInfo raises
            // Off and clears Disconnected. Each non-Ok status therefore leaves exactly one of the
            // two alarms raised.
            if (assetType == AssetType.DetectionUnit)
            {
                if (status == WellKnownDetectionUnitStatusType.Ok)
                {
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitDisconnetted, false);
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitOff, false);
                }
                else if (status == WellKnownDetectionUnitStatusType.Error)
                {
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitDisconnetted, true);
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitOff, false);
                }
                else if (status == WellKnownDetectionUnitStatusType.NoInfo)
                {
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitDisconnetted, false);
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitOff, true);
                }
            }
        }

        /// <summary>
        /// Same flow as SendDiagnosticStatus but for traffic detector statuses. CommunicationError
        /// plays the role of the unit's Error when choosing alarms.
        /// </summary>
        private void SendDetectorDiagnosticStatus(WellKnownTrafficDetectorStatusType status, DateTime lastUpdate, Asset asset, AssetType assetType)
        {
            Logger.Info($"Sending diagnostic status {status} to {assetType} with UID {asset.Uid}");

            DiagnosticStatusCollection detectionUnitStatus = new DiagnosticStatusCollection()
            {
                Items = new List<DiagnosticStatus>()
            };

            DiagnosticStatus diagnosticStatus = new DiagnosticStatus()
            {
                AssociatedAsset = asset.Uid,
                StatusTime = Clock.Now,
                LastUpdateTime = lastUpdate,
                Status = (int)status
            };
            detectionUnitStatus.Items.Add(diagnosticStatus);

            Logger.Info($"Sending diagnostic status: {status}");

            if (!messageBroker.Send(config.DiagnosticStatusQueue, detectionUnitStatus))
            {
                Logger.Warn($"Current diagnostic status has not been sent");
            }

            // The same two detection-unit alarm types are driven here, keyed by whatever asset Uid
            // is passed in.
            if (assetType == AssetType.DetectionUnit)
            {
                if (status == WellKnownTrafficDetectorStatusType.Ok)
                {
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitDisconnetted, false);
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitOff, false);
                }
                else if (status == WellKnownTrafficDetectorStatusType.CommunicationError)
                {
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitDisconnetted, true);
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitOff, false);
                }
                else if (status == WellKnownTrafficDetectorStatusType.NoInfo)
                {
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitDisconnetted, false);
                    alarmService.SetAlarm(asset.Uid, AlarmType.DetectionUnitOff, true);
                }
            }
        }

        /// <summary>
        /// The injected message broker is disposed together with this task, after the base class
        /// has run its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                messageBroker?.Dispose();
            }
        }
    }
}
