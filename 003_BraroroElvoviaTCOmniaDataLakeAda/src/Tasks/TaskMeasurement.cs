using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Config;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Logic;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.PubSub;
using Braroro.Elvovia.Libs.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Tasks
{
    /// <summary>
    /// A microservice worker which collects and sends detector measurements.
    /// </summary>
    internal class TaskMeasurement : TaskBase<MeasurementData>
    {
        private readonly ITaskMeasurementConfig config;
        private readonly IAssetAgent assetAgent;
        private readonly IMeasurementAgent measurementAgent;
        private readonly ICheckPointManager checkPointManager;

        private Dictionary<string, string> classMap;

        private bool loadFailed;

        /// <summary>
        /// Stores a list of detectors.
        /// The detector is an asset.
        /// </summary>
        private List<Asset> detectorList;

        /// <summary>
        /// Contains a dictionary of measurement where the key is the detector id.
        /// </summary>
        private Dictionary<int, List<Measurement>> measurementList;

        /// <summary>
        /// Time when last sent happened.
        /// </summary>
        private DateTime startSentTime;

        /// <summary>
        /// End of the time window to send.
        /// </summary>
        private DateTime endSentTime;

        #region properties
        private Dictionary<string, string> ClassMap
        {
            get { return classMap ?? (classMap = GetClassMap()); }
        }

        private List<Asset> DetectorList
        {
            get { return detectorList ?? (detectorList = GetDetectorList()); }
        }

        private Dictionary<int, List<Measurement>> MeasurementList
        {
            get { return measurementList ?? (measurementList = GetMeasurementList()); }
        }
        #endregion properties

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskMeasurement"/> class.
        /// </summary>
        /// <param name="messageBroker">The Message broker.</param>
        /// <param name="jsonSerializer">The json serializer.</param>
        /// <param name="config">The task configuration.</param>
        /// <param name="assetAgent">The asset agent.</param>
        /// <param name="measurementAgent">The measurement agent.</param>
        /// <param name="checkPointManager">The check point manager.</param>
        /// <exception cref="System.ArgumentNullException">config</exception>
        public TaskMeasurement(IEvdavelBroker messageBroker, IJsonSerializer jsonSerializer,
            ITaskMeasurementConfig config,
            IAssetAgent assetAgent, IMeasurementAgent measurementAgent, ICheckPointManager checkPointManager)
            : base(messageBroker, jsonSerializer, config)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.assetAgent = assetAgent ?? throw new ArgumentNullException(nameof(assetAgent));
            this.measurementAgent = measurementAgent ?? throw new ArgumentNullException(nameof(measurementAgent));
            this.checkPointManager = checkPointManager ?? throw new ArgumentNullException(nameof(checkPointManager));
        }

        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            // When disabled, the task returns without touching the checkpoint config or running
            // the base loop.
            if (!config.Enabled)
            {
                Logger.Info($"TaskMeasurement is not enabled");
                return Task.CompletedTask;
            }

            // The checkpoint config is set before the base loop starts, so GetLastSentTime reads
            // the right store on the first batch.
            checkPointManager.Config = config.CheckPointOfSent;
            return base.ExecuteAsync(cancellationToken);
        }

        /// <summary>
        /// Creates the data to send from the detector measurements associated to the assets of the given type,
        /// one item for each detector and measurement time.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<MeasurementData> GetDataByType(AssetType assetType)
        {
            List<MeasurementData> measurements = new List<MeasurementData>();
            HashSet<string> assetChild = null;
            // The window is start plus DaysToSend days, e.g. a last send at 00:00 with DaysToSend
            // 2 reads up to 00:00 two days later. It must be set before MeasurementList is first
            // read, because that lazy load uses these bounds.
            startSentTime = checkPointManager.GetLastSentTime();
            endSentTime = startSentTime.AddDays(config.DaysToSend);

            foreach (Asset asset in assetAgent.Select(assetType))
            {
                try
                {
                    // A detector is kept only when its associated assets for this asset's type
                    // list this asset's Uid and it has measurements in the window. DetectorList
                    // and MeasurementList load once per batch and are shared across assets.
                    measurements.AddRange(
                           DetectorList.Where(detector => detector.AssociatedAssets.TryGetValue(asset.Type.GetAssociationKey(), out assetChild) && assetChild.Any(associated => asset.Uid.Equals(associated)) && MeasurementList.ContainsKey(detector.Id))
                            .SelectMany(detector =>
                                MeasurementList[detector.Id].GroupBy(d => d.MeasurementTime).Select(group =>
                                {
                                    MeasurementData dataMeasurements = new MeasurementData();
                                    // The time is converted to UTC before formatting, so the
                                    // checkpoint parse can assume UTC.
                                    dataMeasurements.MeasureTimeUTC = group.Key.ToUniversalTime().ToString(config.TimeToSendFormat);

                                    dataMeasurements.Type = AssetType.Detector.GetTypeForSend();
                                    dataMeasurements.GUID = detector.Uid;
                                    dataMeasurements.Period = GetMeasurementPeriod(group);
                                    dataMeasurements.Classes = GetMeasurementClasses(group);

                                    return dataMeasurements;
                                })
                        ));
                }
                catch (Exception exc)
                {
                    Logger.Warn($"Error on processing asset [TYPE: <{assetType}>, GUID: <{asset.Uid}>]:\n{exc.Message}", exc);
                }
            }
            return measurements;
        }

        protected override void SendData(List<MeasurementData> dataList)
        {
            base.SendData(dataList);
            if (!loadFailed)
            {
                // The checkpoint is the latest MeasureTimeUTC parsed back as UTC; this relies on
                // TimeToSendFormat sorting the same as string and date order (e.g. a year-first
                // format), since Max compares strings. An empty batch stores default instead.
                checkPointManager.CurrentLastSentTime = dataList.Count > 0 ? DateTime.ParseExact(dataList.Max(data => data.MeasureTimeUTC), config.TimeToSendFormat, provider: null, style: DateTimeStyles.AssumeUniversal) : default;
                // Runs after the checkpoint is set, so the stored state covers this batch; endSentTime
                // is passed so a window with no data still moves on.
                checkPointManager.UpdateData(taskExecutionTime, endSentTime);
            }
            loadFailed = false;

            // Clearing the caches makes the next run reload detectors and measurements for its new
            // window; the class map stays cached for the life of the task once it holds classes.
            detectorList = null;
            measurementList = null;
            if (classMap?.Count == 0)
            {
                classMap = null;
            }
        }

        private List<Asset> GetDetectorList()
        {
            try
            {
                var list = assetAgent.Select(AssetType.Detector).ToList();
                Logger.Debug($"Got <{list.Count}> Detector from db...");
                return list;
            }
            catch (Exception ex)
            {
                Logger.Warn($"Error on getting Detectors:\n{ex.Message}", ex);
                loadFailed = true;
                return new List<Asset>();
            }
        }

        private Dictionary<int, List<Measurement>> GetMeasurementList()
        {
            try
            {
                var dic = measurementAgent
                        .SelectDataLakeMeasurement(startSentTime, endSentTime)
                        .GroupBy(measurement => measurement.AssociatedAsset)
                        .ToDictionary(measurement => int.Parse(measurement.Key), measurement => measurement.ToList());
                Logger.Debug($"Got <{dic.Count}> Measurements from db since <{startSentTime}> to <{endSentTime}>...");
                return dic;
            }
            catch (Exception ex)
            {
                Logger.Warn($"Error on getting Measurements:\n{ex.Message}", ex);
                loadFailed = true;
                return new Dictionary<int, List<Measurement>>();
            }
        }

        /// <summary>
        /// Gets the map of ids and names class.
        /// Where key is the uid class stored in measurement and value is the name of class.
        /// </summary>
        /// <returns>Return a dictionary where the key is the uid of the veh class,
        /// the value is the description of veh class</returns>
        private Dictionary<string, string> GetClassMap()
        {
            try
            {
                // Built once and kept; duplicate keys would throw and leave the map empty for this
                // run, so every class then gets the default name and the map is read again next run.
                var classes = assetAgent.SelectParameteres(Braroro.Elvovia.TC.Libs.DataModels.AssetType.Detector, "ClassifiedClassesDetails")
                    .ToDictionary(classData => classData.Key, classData => classData.Value.ToString());
                Logger.Info($"Got <{classes.Count}> Classes from db...");
                return classes;
            }
            catch (Exception ex)
            {
                Logger.Warn(ex.Message, ex);
                return new Dictionary<string, string>();
            }
        }

        private List<ClassData> GetMeasurementClasses(IEnumerable<Measurement> measurements)
        {
            return measurements.SelectMany(measurement =>
                    measurement.IsClassified
                        ? measurement.Classifications.Select(c => new ClassData(GetClassDescription(c.UId), c.Samples.ToClassData()))
                        : new[] { new ClassData("All", measurement.Samples.ToClassData()) }
                ).ToList();
        }

        private string GetClassDescription(string uid)
        {
            // Unknown uids fall back to ClassNameDefault with a warning rather than failing the
            // item.
            if (ClassMap.ContainsKey(uid))
            {
                return ClassMap[uid];
            }
            Logger.Warn($"Missing class decription for Class UID: <{uid}>. Using default {config.ClassNameDefault}");
            return config.ClassNameDefault;
        }

        private string GetMeasurementPeriod(IEnumerable<Measurement> measurements)
        {
            // The period is taken from the first measurement of the group only; the others are
            // assumed to share it. The result may be null or blank, which is logged but still
            // sent.
            var period = measurements?.FirstOrDefault().GetMeasurementPeriod();
            if (string.IsNullOrWhiteSpace(period))
            {
                Logger.Warn($"Missing Period value for measurements associated at: <{measurements.FirstOrDefault().AssociatedAsset}>");
            }
            return period;
        }
    }
}
