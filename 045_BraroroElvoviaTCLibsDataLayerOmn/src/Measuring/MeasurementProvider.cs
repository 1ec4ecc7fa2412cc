/*
 * Reads and writes asset measurements. A dependency resolver supplies a query or insert object for
 * each asset type, and a mapper converts between Measurement/Sample models and DTOs. On reads, the
 * asset is looked up on the status map and the resolved select object gets its filter values. It
 * is then executed, and its DTOs become samples through a converter chosen by the select's
 * ExecuteType. On writes, a converter chosen by the insert's ExecuteType turns one measurement
 * into one or more DTOs, and each DTO is executed on its own. The four static type arrays decide
 * which conversion applies.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{

    public class MeasurementProvider : IMeasurementProvider
    {
        /// <summary>
        /// On insert, the whole Measurement maps to one DTO. On select, each DTO expands into a
        /// list of samples.
        /// </summary>
        private static readonly Type[] ToOneDtoTypes = new[] { typeof(DetectorMeasurementDto), typeof(StationMeasurementDto), typeof(SignalGroupStatusMeasurementDto), typeof(ControllerCyclesMeasurementDto), typeof(LprUnitViolationDto) };
        /// <summary>
        /// On insert, each Sample maps to its own DTO. On select, each DTO maps back to exactly one
        /// sample.
        /// </summary>
        private static readonly Type[] ToListDtoTypes = new[] { typeof(EnvironmentMeasurementDto), typeof(ParkingHouseMeasurementDto), typeof(ParkingSignMeasurementDto), typeof(DetectorTrafficMeasurementDto), typeof(StationMeasurementSingleDto) };
        /// <summary>
        /// These types produce one DTO per classification entry. They appear only in the insert
        /// resolver, so selecting with one of them throws.
        /// </summary>
        private static readonly Type[] ClassifiedTypes = new[] { typeof(DetectorMeasurementClassifiedDto), typeof(StationMeasurementClassifiedDto) };
        /// <summary>
        /// The whole measurement maps to one DTO, but controller and progress ids are stamped
        /// instead of the asset Id. These types are insert-only.
        /// </summary>
        private static readonly Type[] SignalGroupTypes = new[] { typeof(SignalGroupPeriodMeasurementDto), typeof(SignalGroupGreenSplitsMeasurementDto) };   

        #region [ CTor ]

        /// <summary>
        /// All three dependencies are required, and a null one throws ArgumentNullException.
        /// </summary>
        public MeasurementProvider(IStatusMap statusMap, IDependencyResolver dependencyResolver, Abstractions.Mapping.IMapperResolver mapper)
        {
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }
        #endregion

        #region [ IMeasurementProvider & SQL ]

        /// <summary>
        /// Returns null when the uid is not on the status map or no select is resolved for its
        /// type. Otherwise it returns a one-element sequence tagged with the given uid.
        /// </summary>
        public IEnumerable<Measurement> Select(string asset, DateTime from, DateTime to)
        {
            var dbAsset = statusMap.Asset.Get(asset);

            if (dbAsset == null) return null;

            var instance = dependencyResolver.ResolveSelect(dbAsset.Type, true, false);

            if (instance == null) return null;

            // The asset's database Id and the range are set before Execute so that the query runs
            // for this asset and period.
            instance.Id = dbAsset.Id;
            instance.From = from;
            instance.To = to;

            var dtos = instance.Execute();

            // If ExecuteType is in neither the to-one nor the to-list array, building the
            // converter throws ValidationException.
            return new[] {
                new Measurement
                {
                    AssociatedAsset = asset,
                    Samples = new List<Sample>(GetSelectMapResolver(instance.ExecuteType)(dtos))
                }
            };
        }

        /// <summary>
        /// Parking houses return null before anything is resolved. Here the uid is passed as Guid,
        /// and the returned Measurement has no AssociatedAsset set.
        /// </summary>
        public Measurement Select(
            string asset,
            AssetType assetType,
            string measurementName,
            int intervalMinutes)
        {
            if (assetType == AssetType.ParkingHouse)
                return null;

            var instance = dependencyResolver.ResolveSelect(assetType, false, true);

            if (instance == null) return null;

            instance.Guid = asset;
            instance.Type = measurementName;
            instance.IntervalMinutes = intervalMinutes;

            var dtos = instance.Execute();

            return new Measurement
            {
                Samples = new List<Sample>(GetSelectMapResolver(instance.ExecuteType)(dtos))
            };
        }

        /// <summary>
        /// Ignores its arguments and always returns an empty sequence.
        /// </summary>
        public IEnumerable<Measurement> Select(
            string asset,
            DateTime from,
            DateTime to,
            DataSourceType dataSourceType)
        {
            return Array.Empty<Measurement>();
        }

        /// <summary>
        /// Ignores its arguments and always returns an empty sequence.
        /// </summary>
        public IEnumerable<Measurement> Select(
            AssetType assetType,
            DateTime from,
            DateTime to,
            DataSourceType dataSourceType)
        {
            return Array.Empty<Measurement>();
        }

        /// <summary>
        /// The select is resolved by name rather than by asset type, and its whole result is mapped
        /// in one call.
        /// </summary>
        public IEnumerable<Measurement> SelectDataLakeMeasurement(DateTime from, DateTime to)
        {
            var instance = dependencyResolver.ResolveSelect("DataLakeMeasurementSelect");

            if (instance == null) return null;

            instance.From = from;
            instance.To = to;

            var measurements = instance.Execute();

            return mapper.Map<IEnumerable<Measurement>>(measurements);
        }

        /// <summary>
        /// Returns true if no insert is resolved for the asset type, so an unsupported type counts
        /// as success. NotNull receives the message for an unknown uid.
        /// </summary>
        public bool Insert(Measurement measurement)
        {
            var asset = statusMap.Asset.Get(measurement.AssociatedAsset).NotNull("Asset '" + measurement.AssociatedAsset + "' non found on StatusMap");
            // This prefix identifies the asset in every exception and log line below.
            var initMsg = $"Asset '{asset.Uid}' {asset.Type} Id {asset.Id} | ";
            var instance = dependencyResolver.ResolveInsert(asset.Type, measurement);

            if (instance == null) return true;

            Func<Measurement, Asset, IEnumerable<object>> resolver = GetInsertMapResolver(instance.ExecuteType);

            object[] dtos;
            try
            {
                // ToArray forces the lazy Select projections, so mapping errors are raised inside
                // this try and not later in the write loop.
                dtos = resolver(measurement, asset).ToArray();
            }
            catch (ValidationException ve)
            {
                // The ValidationException is rebuilt with the asset prefix. Any other exception
                // becomes a ValidationException that keeps the original as inner exception.
                throw new ValidationException(initMsg + "Error on mapping: " + ve.Message);
            }
            catch (Exception ex)
            {
                throw new ValidationException(initMsg + "Unexpected error on mapping.", ex);
            }

            var success = true;
            for (int i = 0; i < dtos.Length; i++)
            {
                try
                {
                    var ret = instance.Execute(dtos[i]);
                    // With &=, a single false result makes Insert return false, but later records
                    // are still written.
                    success &= ret;
                    Logger.Debug($"{initMsg}Insert [{i}] {instance.GetType().Name} return '{ret}' | {dtos[i].ToStringLog()}");
                }
                catch (Exception ex)
                {
                    // A thrown write is logged and makes Insert return false, while the loop still
                    // writes the remaining records.
                    success = false;
                    Logger.Warn($"{initMsg}Insert [{i}] {dtos[i].GetType().Name} error | {dtos[i].ToStringLog()}", ex);
                }
            }

            return success;
        }

        /// <summary>
        /// Builds the converter once per insert type. For example, a to-list type with three
        /// samples yields three DTOs, each stamped with the asset Id by the after-map callback.
        /// </summary>
        private Func<Measurement, Asset, IEnumerable<object>> GetInsertMapResolver(Type type)
        {
            // A null type is rejected before any array lookup.
            if (type is null) throw new ArgumentNullException(nameof(type), "IMeasurementInsert.ExecuteType can't be null");

            if (ToOneDtoTypes.Contains(type))
            {
                return (m, a) => new[] {
                    mapper.Map(m, typeof(Measurement), type, (src, dest) => ((IMeasurementDto)dest).Id = a.Id)
                };
            }
            if (ToListDtoTypes.Contains(type))
            {
                return (m, a) => m.Samples.Select(sample =>
                    mapper.Map(sample, typeof(Sample), type, (src, dest) => ((IMeasurementDto)dest).Id = a.Id));
            }
            if (ClassifiedTypes.Contains(type))
            {
                return (m, a) => m.Classifications.Select(classe =>
                            mapper.Map(classe, typeof(MeasurementClassificationData), type, (src, dest) => ((IMeasurementDto)dest).Id = a.Id));
            }
            if (SignalGroupTypes.Contains(type))
            {
                return (m, a) => new[] {
                    mapper.Map(m, typeof(Measurement), type, (src, dest) => {
                        // Signal group DTOs get ControllerId and ProgressId from SetAssetInfo,
                        // which throws if either cannot be resolved.
                        SetAssetInfo(a, (ISignalGroupMeasurement)dest, statusMap);
                    })
                };
            }

            throw new ValidationException("Insert map resolver not defined for Type " + type?.FullName);
        }

        /// <summary>
        /// The arrays share no type, so check order does not change the result. For example, two
        /// to-one DTOs that each map to four samples give eight flattened samples.
        /// </summary>
        private Func<IEnumerable<IMeasurementDto>, IEnumerable<Sample>> GetSelectMapResolver(Type type)
        {
            if (ToListDtoTypes.Contains(type))
            {
                return dto => dto.Select(x => mapper.Map<Sample>(x));
            }
            if (ToOneDtoTypes.Contains(type))
            {
                return dtos => dtos.SelectMany(x => mapper.Map<List<Sample>>(x));
            }
            throw new ValidationException($"Select map resolver not defined for {nameof(Measurement)} Type {type}");
        }

        /// <summary>
        /// A ProgressId value of 0 counts as missing. The controller is the first entry of the
        /// first associated-asset collection, and its status map Id becomes ControllerId.
        /// </summary>
        internal static void SetAssetInfo(Asset asset, ISignalGroupMeasurement dest, IStatusMap statusMap)
        {
            var progressId = asset.GetParameterValue<AssetParameter, int>("ProgressId");

            if (progressId == 0) throw new ValidationException("ProgressId parameter not found");

            var associatedAsset = (asset.AssociatedAssets?.Select(x => x.Value).FirstOrDefault()?.FirstOrDefault())
                .NotNull("Not associated asset found");

            dest.ControllerId = statusMap.Asset.Get(associatedAsset).NotNull("Associated asset '" + associatedAsset + "' not found").Id;
            dest.ProgressId = progressId;
        }

        #endregion

        #region [ Fields ]

        private readonly IStatusMap statusMap;
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;

        #endregion
    }


    /// <summary>
    /// The provider sets these filter properties before calling Execute: Id, From and To for range
    /// queries, or Guid, Type and IntervalMinutes for interval queries.
    /// </summary>
    public abstract class MeasurementSelectBase<T> :
    QueryBase<T>, IMeasurementSelect
    where T : class, IMeasurementDto
    {

        public int Id { get; set; }

        public string Guid { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }

        public string Type { get; set; }
        public int IntervalMinutes { get; set; }

        protected MeasurementSelectBase(Libs.DataAccess.SqlServerClient.ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // The link from the base class is pointed at the Omnia database for every derived
            // select.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// The explicit interface member forwards to the typed Execute, so the provider receives
        /// the DTOs as IMeasurementDto.
        /// </summary>
        IEnumerable<IMeasurementDto> IMeasurementSelect.Execute()
            => Execute();
    }
}
