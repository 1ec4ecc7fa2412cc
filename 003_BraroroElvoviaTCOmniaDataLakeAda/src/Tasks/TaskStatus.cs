/*
 * Builds the StatusData records for one asset type: one record for each asset the status map
 * lists, with its diagnostic status and the alarms open at this run. Alarms are fetched once per
 * type and matched to each asset by its Uid. A disabled task returns before the base loop starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Config;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.PubSub;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Tasks
{
    /// <summary>
    /// Sends, for each asset the status map holds, its diagnostic status there and its current
    /// alarms.
    /// </summary>
    internal class TaskStatus : TaskBase<StatusData>
    {
        private readonly ITaskStatusConfig config;
        private readonly IAlarmAgent alarmAgent;
        private readonly IStatusMap statusMap;

        public TaskStatus(IEvdavelBroker messageBroker, IJsonSerializer jsonSerializer, ITaskStatusConfig config,
            IAlarmAgent alarmAgent, IStatusMap statusMap)
            : base(messageBroker, jsonSerializer, config)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.alarmAgent = alarmAgent ?? throw new ArgumentNullException(nameof(alarmAgent));
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
        }

        protected override System.Threading.Tasks.Task ExecuteAsync(CancellationToken cancellationToken)
        {
            if (!config.Enabled)
            {
                Logger.Info("TaskStatus is not enabled");
                return System.Threading.Tasks.Task.CompletedTask;
            }

            return base.ExecuteAsync(cancellationToken);
        }

        protected override IEnumerable<StatusData> GetDataByType(AssetType assetType)
        {
            // Alarms still open at this run, each naming its asset in its AssetGUID parameter.
            var currentAlarmsByType = alarmAgent.Select(assetType, taskExecutionTime)?.ToList() ?? new List<Alarm>();

            // ToList runs the projection now, so the status map is read once at call time rather
            // than each time the caller enumerates. A null result from the alarm agent has already
            // become an empty list, so GetAlarms always receives a list.
            return statusMap.Asset.GetAll(assetType).Select(asset =>
            {
                // The diagnostic status is looked up by the lower-cased Uid, while the record
                // keeps the Uid as the asset map holds it. When no status is stored,
                // LastUpdateTimeUTC is null and the parameter list is empty, but the asset is
                // still sent.
                var status = statusMap.DiagnosticStatus.Get(asset.Uid.ToLowerInvariant());
                return new StatusData
                {
                    GUID = asset.Uid,
                    Type = asset.Type.GetTypeForSend(),
                    LastUpdateTimeUTC = status?.LastUpdateTime.ToUniversalTime().ToString(config.TimeToSendFormat),
                    StatusParameters = status?.GetStatusParameters(asset.Type) ?? new List<ParameterData>(),
                    Alarms = currentAlarmsByType.GetAlarms(asset.Uid, config.TimeToSendFormat)
                };
            }).ToList();
        }
    }
}
