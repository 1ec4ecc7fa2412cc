using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataLayer.ControllerSupportedCommands;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Controller;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Config;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.PubSub;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Tasks
{
    /// <summary>
    /// Class TaskAlignment: task for the Alignment daa sent to EvdavelBroker
    /// </summary>
    internal class TaskAlignment : TaskBase<AlignmentData>
    {
        #region Fields
        /// <summary> The Task config service. </summary>
        private readonly ITaskAlignmentConfig config;

        /// <summary> The asset agent. </summary>
        private readonly IAssetAgent assetAgent;

        /// <summary> The Supported commend agent. </summary>
        private readonly ISupportedCommandsAgent supportedCommandAgent;

        /// <summary> The container of the cached detectors info.</summary>
        private List<Asset> detectorList;

        /// <summary> The detector list.</summary>
        private List<Asset> DetectorList => detectorList ?? (detectorList = GetDetectorList());

        /// <summary> The last sent data.</summary>
        private List<IData> lastSentData = new List<IData>();

        /// <summary> The Send times of day, configured by user.</summary>
        private List<DateTime> clocksOfSend;

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskAlignment"/> class.
        /// </summary>
        /// <param name="messageBroker">The message broker.</param>
        /// <param name="config">The configuration task.</param>
        /// <param name="assetAgent">The asset agent.</param>
        /// <param name="supportedCommandAgent">The supported command agent.</param>
        /// <param name="jsonSerializer">The json serializer.</param>
        /// <exception cref="System.ArgumentNullException">config
        /// or
        /// assetAgent</exception>
        /// <exception cref="System.ArgumentException">supportedCommandAgent</exception>
        public TaskAlignment(
            IEvdavelBroker messageBroker,
            ITaskAlignmentConfig config,
            IAssetAgent assetAgent,
            ISupportedCommandsAgent supportedCommandAgent,
            IJsonSerializer jsonSerializer) : base(messageBroker, jsonSerializer, config)
        {
            // supportedCommandAgent throws ArgumentException rather than ArgumentNullException, so
            // callers catching only the null variant will not see it.
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.assetAgent = assetAgent ?? throw new ArgumentNullException(nameof(assetAgent));
            this.supportedCommandAgent = supportedCommandAgent ?? throw new ArgumentException(nameof(supportedCommandAgent));
        }

        #endregion

        #region Overrides of HostedServiceBase
        /// <summary>
        /// Executes the service.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The asynchronous task.</returns>
        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            // When disabled no timer is started, so OnTimerElapsed never runs and nothing is
            // published for this task.
            if (!config.Enabled)
            {
                Logger.Info("TaskAlignment is not enabled");
                return Task.CompletedTask;
            }
            
            // Start the service...
            return base.ExecuteAsync(cancellationToken);
        }
        #endregion

        #region Overrides of TaskBase
        /// <summary>
        /// Gets the data of the type.
        /// </summary>
        /// <param name="assetType">Type of the asset.</param>
        /// <returns>Collection of data of the specific type.</returns>
        protected override IEnumerable<AlignmentData> GetDataByType(AssetType assetType)
        {
            // Children are only gathered for controllers and plans, and supported commands only
            // for controllers; detectors always get empty lists so every record has non-null
            // collections.
            var dataList = assetAgent.Select(assetType).Select(asset => new AlignmentData
            {
                GUID = asset.Uid,
                Code = asset.Code,
                Description = asset.Description,
                Type = asset.Type.GetTypeForSend(),
                Model = asset.DeviceType,
                GeoInfo = asset.Geometry.ToGeoInfoData(config.GeoInfoProjection),
                LastUpdateTimeUTC = asset.LastUpdate.ToString(config.TimeToSendFormat),
                ChildObjects = assetType != AssetType.Detector
                    ? GetChildObjects(asset)
                    : new List<ChildObjectData>(),
                SupportedCommands = assetType == AssetType.Controller
                    ? GetSupportedCommands(asset.Uid)
                    : new List<SupportedCommand>()
            }).ToList();
            Logger.Info($"TOTAL Elaborated <{dataList.Count}> record of type <{assetType}>");
            return dataList;
        }

        #region Overrides of TaskBase<AlignmentData>
        protected override void SendData(List<AlignmentData> dataList)
        {
            // The configured clocks are copied in once; afterwards entries are pushed forward a
            // day at a time in this list, not re-read from config.
            if (clocksOfSend == null)
            {
                clocksOfSend = config.ClockToSend;
            }

            // A clock counts as due once DateTime.Now has passed it. Only the first due entry is
            // handled per tick; if several are overdue, each later tick advances one more.
            // Example: clocks 06:00 and 18:00 today, tick at 19:00 moves 06:00 to tomorrow, the
            // next tick moves 18:00.
            var clockMatchedIndex = clocksOfSend.FindIndex(clock => clock <= DateTime.Now);
            if (clockMatchedIndex >= 0)
            {
                Logger.Info("Daily data trasmission at time <" + clocksOfSend[clockMatchedIndex].ToString(config.TimeToSendFormat) + "> ");
                // Clearing the last sent list forces the comparison below to fail, so the whole
                // inventory is resent at each daily time even if nothing changed.
                lastSentData.Clear();
                clocksOfSend[clockMatchedIndex] = clocksOfSend[clockMatchedIndex].AddDays(1);
            }

            // SequenceEqual uses each element's Equals and order; a change in order of the assets
            // from the agent counts as a change and triggers a full resend.
            if (!dataList.SequenceEqual(lastSentData))
            {
                base.SendData(dataList);
                // A copy is kept so later changes to dataList do not alter the baseline for the
                // next comparison.
                lastSentData = new List<IData>(dataList);
            }
            else
            {
                Logger.Debug("No data changed...");
            }
            // The cached detectors are dropped after each send so the next tick reloads them and
            // child links reflect current data.
            detectorList = null;
        }
        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// Gets the detector list.
        /// </summary>
        /// <returns>The detector list, empty on error.</returns>
        private List<Asset> GetDetectorList()
        {
            try
            {
                // On failure an empty list is returned, so controllers and plans are sent with no
                // children instead of the whole type failing.
                var detectors = assetAgent.Select(AssetType.Detector).ToList();
                Logger.Debug($"Got <{detectors.Count}> Detector from db...");
                return detectors;
            }
            catch (Exception e)
            {
                Logger.Warn("Error on getting Detectors:\n" + e.Message, e);
                return new List<Asset>();
            }
        }

        /// <summary>
        /// Gets the child objects.
        /// </summary>
        /// <param name="asset">The asset.</param>
        /// <returns>List of child objects.</returns>
        private List<ChildObjectData> GetChildObjects(Asset asset)
        {
            // A detector is a child when its associated assets, keyed by the parent's association key,
            // contain the parent's Uid; a detector with no entry for that key is skipped.
            return DetectorList.Where(detector =>
                    detector.AssociatedAssets.TryGetValue(asset.Type.GetAssociationKey(), out var assetList) &&
                    assetList.Any(associated => asset.Uid.Equals(associated)))
                .Select(child => new ChildObjectData(child.Type.GetTypeForSend(), child.Uid)).ToList();
        }

        /// <summary>
        /// Gets the supported commands.
        /// </summary>
        /// <param name="guid">The guid.</param>
        /// <returns>List of supported commands.</returns>
        private List<SupportedCommand> GetSupportedCommands(string guid)
        {
           return supportedCommandAgent.Select(guid).ToList();
        }

        #endregion
    }
}
