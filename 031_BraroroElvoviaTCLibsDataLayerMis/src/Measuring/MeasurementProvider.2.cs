/*
 * Reads and writes measurements for assets looked up in the status map, using query and insert
 * commands obtained from the dependency resolver. Reads resolve select commands, set their asset
 * id and time window, and run them. Each returned row is mapped into a Measurement, tagged with
 * the asset key when one was given. Writes choose a DTO type from the measurement's data source
 * type and the asset's type, and fetch an insert command keyed by that DTO type name, caching it.
 * They map the measurement into the DTO with asset ids filled in and pass it to the command, whose
 * cache is the only state kept between calls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Config;

using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementProvider : IMeasurementProvider
    {
        private readonly IStatusMap statusMap;
        private readonly IMapperResolver mapper;
        private readonly IMeasurementsStorageOptions storageOptions;
        private readonly IDataLayerMisticConfig config;
        private readonly IDependencyResolver dependencyResolver;

        /// <summary>
        /// Insert commands cached by DTO type name, so each type resolves its command once and
        /// Insert can run on several threads. Under a race, GetOrAdd may call the resolver more
        /// than once but stores only one result. A null result is stored as well, so later inserts
        /// of that type keep hitting the throw in Insert.
        /// </summary>
        private readonly ConcurrentDictionary<string, IMeasurementInsert> commands =
            new ConcurrentDictionary<string, IMeasurementInsert>();

        public MeasurementProvider(
            IStatusMap statusMap,
            IDependencyResolver dependencyResolver,
            IMapperResolver mapper,
            IMeasurementsStorageOptions storageOptions,
            IDataLayerMisticConfig config)
        {
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            // storageOptions is allowed to be null; GetDtoType then reads the historical-database
            // flag as null, which never equals false, so raw path data finds no DTO type.
            this.storageOptions = storageOptions;
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// Runs every registered IMeasurementSelect with the asset's id and the window and
        /// concatenates their rows lazily. Nothing executes until the result is enumerated, and the
        /// asset is looked up again for each select command.
        /// </summary>
        public IEnumerable<Measurement> Select(string asset, DateTime from, DateTime to)
        {
            return dependencyResolver
                .ResolveAll<IMeasurementSelect>()
                .SelectMany(x =>
                {
                    // Because GetAsset is called inside the lambda, any failure of the asset
                    // lookup surfaces during enumeration rather than when Select is called.
                    x.Id = GetAsset(asset).Id;
                    x.From = from;
                    x.To = to;

                    // Execute returns untyped rows, so Cast<object> turns them into a sequence
                    // LINQ can project. The post-map action stamps the key passed in as asset, not
                    // the resolved asset object.
                    return x.Execute().Cast<object>().Select(dto => mapper.Map<Measurement>(
                        dto, 
                        (Measurement m) => m.AssociatedAsset = asset));
                });
        }

        /// <summary>
        /// Only path assets are served; any other asset type returns null. The select is resolved
        /// by a name built from the asset type, so AssetType.Path gives "Path_ByGuid", and a
        /// missing registration also returns null.
        /// </summary>
        public Measurement Select(string guid, AssetType assetType, string measurementName, int intervalMinutes)
        {
            if (assetType != AssetType.Path)
            {
                return null;
            }

            var select = dependencyResolver.Resolve<IMeasurementSelectPaths<MeasurementNetworkPathDto>>($"{assetType}_ByGuid");
            if (select == null)
            {
                return null;
            }

            select.Guid = guid;
            select.Type = measurementName;
            // The table date is the local current time as text in year-month-day
            // hour:minute:second form, 24-hour clock.
            select.TableDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            select.TableMinute = intervalMinutes;

            var responses = select.Execute();
            // Samples are copied into a list here, so the query runs inside this call. The
            // returned Measurement carries only samples, with no associated asset.
            return new Measurement { Samples = new List<Sample>(responses.Select(x => mapper.Map<Sample>(x))) };
        }

        /// <summary>
        /// Returns an empty list for any window.
        /// </summary>
        public IEnumerable<Measurement> SelectDataLakeMeasurement(DateTime from, DateTime to)
        {
            return new List<Measurement>();
        }

        /// <summary>
        /// Returns false after a trace log when no DTO type fits the measurement's source. Throws
        /// when no insert command can be resolved for the chosen DTO type. Otherwise it maps the
        /// measurement, passes the DTO to the command's Add and returns true, which reports only
        /// that the hand-over happened.
        /// </summary>
        public bool Insert(Measurement measurement)
        {
           
            var theAsset = GetAsset(measurement.AssociatedAsset);

            var type = GetDtoType(measurement, theAsset);
            if (type == null)
            {
                Logger.Trace($"Asset '{measurement.AssociatedAsset}' | No Dto associated to {measurement.GetDataSourceType()} was found. Discarded measure.");
                return false;
            }

            // The cache key is the DTO type name, for example MeasurementTravelTimeDto, and the
            // insert command is resolved under that same name.
            var command = commands.GetOrAdd(type.Name, key => dependencyResolver.Resolve<IMeasurementInsert>(key));
            if (command == null)
            {
                throw new ArgumentException($"Asset '{measurement.AssociatedAsset}' | Unable to find insert command for {type.Name}");
            }

            // GetInsertMap must have a case for every type GetDtoType can return, or this call
            // throws a ValidationException.
            var dto = GetInsertMap(type)
                .Invoke(measurement, theAsset);

            Logger.Trace(dto.ToStringLog());
            command.Add(dto);

            return true;
        }

        /// <summary>
        /// Blank or whitespace keys give null without a lookup. Any other key is fetched from the
        /// status map and passed through NotNull with an "Invalid Asset" message.
        /// </summary>
        private Asset GetAsset(string asset)
        {
            if (string.IsNullOrWhiteSpace(asset))
            {
                return null;
            }

            return statusMap
                .Asset
                .Get(asset)
                .NotNull(() => $"Invalid Asset {asset}");
        }

        /// <summary>
        /// Maps the measurement's source type to a DTO type, with only RawData also depending on
        /// the asset. Unlisted source types give null, which Insert treats as a discarded measure.
        /// </summary>
        private Type GetDtoType(Measurement measurement, Asset asset)
        {
            var type = measurement.GetDataSourceType();

            Type typeResult;
            switch (type)
            {
                case DataSourceType.Assigned:
                    typeResult = typeof(MeasurementAssignedDto); break;
                case DataSourceType.Journey:
                    typeResult = typeof(MeasurementJourneyDto); break;
                case DataSourceType.MidTermPredicted:
                    typeResult = typeof(MeasurementMidTermPredictedDto); break;
                case DataSourceType.Observed:
                    typeResult = typeof(MeasurementObservedDto); break;
                case DataSourceType.Predicted:
                    typeResult = typeof(MeasurementPredictedDto); break;
                case DataSourceType.RawData:
                    // RawData on an arc uses the harmonized DTO. On a path it uses the actual path
                    // DTO only when storage options exist and their historical-database flag is
                    // false. Any other case, including null options or a flag of true, gives null.
                    typeResult = asset.Type == AssetType.Arc
                        ? typeof(MeasurementHarmonizedDto)
                        : asset.Type == AssetType.Path && storageOptions?.UseMeasurementsHistoricalDatabase == false
                            ? typeof(PathMeasurementHarmonizedActualDto)
                            : null; break;
                case DataSourceType.UdTagRawData:
                    typeResult = typeof(MeasurementVehicleTagDto); break;
                case DataSourceType.TravelTime:
                    typeResult = typeof(MeasurementTravelTimeDto); break;
                case DataSourceType.Arc:
                    typeResult = typeof(MeasurementArcDto); break;
                case DataSourceType.Lane:
                    typeResult = typeof(MeasurementLaneDto); break;
                case DataSourceType.FloatingCarData:
                    typeResult = typeof(MeasurementFloatingCarDataDto); break;
                default:
                    typeResult = null; break;
            }
            return typeResult;
        }

        /// <summary>
        /// Picks a mapping delegate by DTO type name. Arc-keyed DTOs copy the asset id into Id_Arc
        /// and path-keyed ones into Id_Path. The vehicle tag DTO takes the asset Uid as its sensor
        /// guid, and the last four types are mapped without asset data.
        /// </summary>
        private Func<Measurement, Asset, object> GetInsertMap(Type type)
        {
            switch (type.Name)
            {
                // Harmonized arc rows also get Id_System set to 0, as does the harmonized path DTO
                // below.
                case nameof(MeasurementHarmonizedDto): return (m, a) => mapper.Map<MeasurementHarmonizedDto>(m, (MeasurementHarmonizedDto dest) =>
                    {
                        dest.Id_Arc = a.Id;
                        dest.Id_System = 0;
                    });
                case nameof(MeasurementObservedDto): return (m, a) => mapper.Map<MeasurementObservedDto>(m, (MeasurementObservedDto dest) =>
                    {
                        dest.Id_Arc = a.Id;
                    });
                case nameof(MeasurementPredictedDto): return (m, a) => mapper.Map<MeasurementPredictedDto>(m, (MeasurementPredictedDto dest) =>
                    {
                        dest.Id_Arc = a.Id;
                    });
                case nameof(MeasurementMidTermPredictedDto): return (m, a) => mapper.Map<MeasurementMidTermPredictedDto>(m, (MeasurementMidTermPredictedDto dest) =>
                    {
                        dest.Id_Arc = a.Id;
                    });
                case nameof(MeasurementAssignedDto): return (m, a) => mapper.Map<MeasurementAssignedDto>(m, (MeasurementAssignedDto dest) =>
                    {
                        dest.Id_Arc = a.Id;
                    });
                case nameof(PathMeasurementHarmonizedActualDto): return (m, a) => mapper.Map<PathMeasurementHarmonizedActualDto>(m, (PathMeasurementHarmonizedActualDto dest) =>
                    {
                        dest.Id_Path = a.Id;
                        dest.Id_System = 0;
                    });
                case nameof(MeasurementVehicleTagDto): return (m, a) => mapper.Map<MeasurementVehicleTagDto>(m, (MeasurementVehicleTagDto dest) =>
                    {
                        dest.Guid_Sensor = a.Uid;
                    });
                case nameof(MeasurementTravelTimeDto): return (m, a) => mapper.Map<MeasurementTravelTimeDto>(m, (MeasurementTravelTimeDto dest) =>
                    {
                        dest.Id_Path = a.Id;
                    });
                case nameof(MeasurementJourneyDto): return (m, a) => mapper.Map<MeasurementJourneyDto>(m);
                case nameof(MeasurementArcDto): return (m, a) => mapper.Map<MeasurementArcDto>(m);
                case nameof(MeasurementLaneDto): return (m, a) => mapper.Map<MeasurementLaneDto>(m);
                case nameof(MeasurementFloatingCarDataDto): return (m, a) => mapper.Map<MeasurementFloatingCarDataDto>(m);
                default:
                    throw new ValidationException($"Not map resolver defined for {nameof(Measurement)} Type {type}");
            }
        }

        /// <summary>
        /// Unlike the overload without a source type, the asset is resolved once up front. Only the
        /// selects that GetMeasuresSelects returns for the asset's type and the given source type
        /// are run.
        /// </summary>
        public IEnumerable<Measurement> Select(string asset, DateTime from, DateTime to, DataSourceType dataSourceType)
        {
            var theAsset = GetAsset(asset);
            return dependencyResolver
                .GetMeasuresSelects(theAsset.Type, dataSourceType)
                .SelectMany(x =>
                {
                    x.Id = theAsset.Id;
                    x.From = from;
                    x.To = to;

                    return x.Execute().Cast<object>().Select(dto => mapper.Map<Measurement>(
                        dto, 
                        (Measurement m) => m.AssociatedAsset = asset));
                });
        }
        
        /// <summary>
        /// Reads every asset of a type: no id is set on the selects, and the mapped measurements
        /// carry no asset key.
        /// </summary>
        public IEnumerable<Measurement> Select(AssetType assetType, DateTime from, DateTime to, DataSourceType dataSourceType)
        {
            return dependencyResolver
                .GetMeasuresSelects(assetType, dataSourceType)
                .SelectMany(x =>
                {
                    x.From = from;
                    x.To = to;

                    return x.Execute().Cast<object>().Select(dto => mapper.Map<Measurement>(dto));
                });
        }

    }
}
