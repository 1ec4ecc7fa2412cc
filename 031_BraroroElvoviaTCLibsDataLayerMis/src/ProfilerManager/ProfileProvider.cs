/*
 * Reads and writes measurement profiles through query and upsert objects obtained from a
 * dependency factory, using a mapper resolver to convert between profile models and storage DTOs.
 * Writes go through AddOrUpdateMany, which maps each profile to an upsert DTO and groups them by
 * asset type, data source type and profilation period. Within each group it merges the DTOs that
 * share an asset and step code into one row, adds those rows to a cached upsert command and
 * flushes it. Reads set parameters on each select object, execute it, and map every returned row
 * into profile models stamped with the caller's period and data source.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.ProfilerManager;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.Libs.DependencyInjection;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    public class ProfileProvider : IProfilerProfileProvider
    {
        private readonly IStatusMap statusMap;
        private readonly IDependencyFactory dependencyFactory;
        private readonly IMapperResolver mapper;
        /// <summary>
        /// Upsert commands keyed as "assetType|dataSourceType|minutes" and filled lazily by
        /// GetCommand; a null result from the factory is stored as well, so that key keeps
        /// returning null.
        /// </summary>
        private readonly ConcurrentDictionary<string, IProfileUpsertMassive> commands = new ConcurrentDictionary<string, IProfileUpsertMassive>();

        public ProfileProvider(IStatusMap statusMap, IDependencyFactory dependencyFactory, IMapperResolver mapper)
        {
            this.statusMap = statusMap;
            this.dependencyFactory = dependencyFactory;
            this.mapper = mapper;
        }

        /// <inheritdoc/>	
        public void AddOrUpdate(MeasurementProfileDataModel profile)
        {
            // A null profile is ignored rather than passed into the batch path.
            if (profile == null)
            {
                return;
            }

            AddOrUpdateMany(new List<MeasurementProfileDataModel> { profile });
        }
        public void AddOrUpdateMany(IEnumerable<MeasurementProfileDataModel> profiles)
        {
            // Each profile is mapped once to an upsert DTO and paired with an Asset built from its
            // guid and type. The grouping key chooses the command, so profiles for different
            // assets but the same type, data source and period (for example 15 minutes) share one
            // group.
            foreach (IGrouping<(AssetType AssetType, DataSourceType DataSourceType, int ProfilationPeriodMinutes), (MeasurementProfileDataModel Profile, MassiveUpsertProfileMisticDto UpsertDto, Asset Asset, DataSourceType DataSourceType)> groupOfAssetType in
                profiles.Select(p => (Profile: p, UpsertDto: mapper.Map<MassiveUpsertProfileMisticDto>(p), Asset: new Asset { Uid = p.AssetGuid, Type = p.AssetType }, p.DataSourceType)).
                GroupBy(p => (p.Asset.Type, p.DataSourceType, p.Profile.ProfilationPeriodMinutes)))
            {
                var command = this.GetCommand(groupOfAssetType.Key.AssetType, groupOfAssetType.Key.DataSourceType, groupOfAssetType.Key.ProfilationPeriodMinutes);
                // With no command for the key, the whole group is dropped without any error.
                if (command != null)
                {
                    // The converter fills only one measure per DTO, so rows for the same asset Uid
                    // and step code are collected here to be merged into a single row.
                    var itemGroupByAssetAndStepCode = groupOfAssetType.GroupBy(p => (p.Asset.Uid, p.Profile.StepCode)).ToArray();
                    var commandToInsert = new ConcurrentBag<MassiveUpsertProfileMisticDto>();
                    // MaxDegreeOfParallelism of 1 runs the groups one at a time; results still go
                    // into the ConcurrentBag.
                    Parallel.ForEach(itemGroupByAssetAndStepCode, new ParallelOptions { MaxDegreeOfParallelism = 1 }, assetStepCodeGroup =>
                    {
                        var dtos = assetStepCodeGroup.Select(a => a.UpsertDto).ToArray();
                        // The merged row starts from the first DTO through the DTO-to-DTO map, so
                        // its day_type, date, step_code and num_sample_eval come from that first
                        // entry.
                        var massiveUpsertForThisAssetStepCode = mapper.Map<MassiveUpsertProfileMisticDto>(dtos.First());
                        massiveUpsertForThisAssetStepCode.id = assetStepCodeGroup.Key.Uid;
                        foreach (var dto in dtos)
                        {
                            // Each DTO contributes the first measure it has, checked in the order
                            // flow, t_time, speed, dens, and a later DTO with the same measure
                            // overwrites an earlier one. For example, a Flow profile and a Density
                            // profile for asset A at step 3 give one row with both flow and dens
                            // set.
                            if (dto.flow.HasValue)
                            {
                                massiveUpsertForThisAssetStepCode.flow = dto.flow;
                                massiveUpsertForThisAssetStepCode.flow_exponential_filter_a = dto.flow_exponential_filter_a;
                                massiveUpsertForThisAssetStepCode.flow_exponential_filter_b = dto.flow_exponential_filter_b;
                            }
                            else if (dto.t_time.HasValue)
                            {
                                massiveUpsertForThisAssetStepCode.t_time = dto.t_time;
                                massiveUpsertForThisAssetStepCode.t_time_exponential_filter_a = dto.t_time_exponential_filter_a;
                                massiveUpsertForThisAssetStepCode.t_time_exponential_filter_b = dto.t_time_exponential_filter_b;
                            }
                            else if (dto.speed.HasValue)
                            {
                                massiveUpsertForThisAssetStepCode.speed = dto.speed;
                                massiveUpsertForThisAssetStepCode.speed_exponential_filter_a = dto.speed_exponential_filter_a;
                                massiveUpsertForThisAssetStepCode.speed_exponential_filter_b = dto.speed_exponential_filter_b;
                            }
                            else if (dto.dens.HasValue)
                            {
                                massiveUpsertForThisAssetStepCode.dens = dto.dens;
                                massiveUpsertForThisAssetStepCode.dens_exponential_filter_a = dto.dens_exponential_filter_a;
                                massiveUpsertForThisAssetStepCode.dens_exponential_filter_b = dto.dens_exponential_filter_b;
                            }
                        }
                        commandToInsert.Add(massiveUpsertForThisAssetStepCode);
                    });
                    // Rows are handed to the command only after every merge in the group is done,
                    // followed by a single Flush per group.
                    foreach (var q in commandToInsert)
                    {
                        command?.Add(q);
                    }
                    command?.Flush();
                }
            }
        }
        public IProfileUpsertMassive GetCommand(AssetType assetType, DataSourceType dataSourceType, int minutesInterval)
        {
            // The key joins the enum names and the minutes. Only the first command returned by the
            // factory is kept, and the result is null when the factory returns none.
            return this.commands.GetOrAdd($"{assetType}|{dataSourceType}|{minutesInterval}", key =>
                dependencyFactory.GetProfileUpsertsMassive(assetType, dataSourceType, minutesInterval).FirstOrDefault());
        }

        /// <summary>
        /// Runs every considered-asset select for the type and data source with the given period
        /// and day, and returns the union of their asset guids; a guid returned by several selects
        /// appears once.
        /// </summary>
        public HashSet<string> GetConsideredAssets(AssetType assetType, DataSourceType dataSourceType, int profilationPeriodSeconds, DateTime currentDay)
        {
            HashSet<string> result = new HashSet<string>();
            var assets = dependencyFactory.GetConsideredAssetsSelects(assetType, dataSourceType);
            foreach (var t in assets)
            {
                t.AssetProfilationPeriodSeconds = profilationPeriodSeconds;
                t.CurrentDay = currentDay;
                foreach (var assetDto in t.Execute())
                {
                    result.TryAdd(assetDto.AssetGuid);
                }
            }
            return result;
        }
        public IReadOnlyList<MeasurementProfileDataModel> GetLastProfiles(string dayType, Asset asset,
            SampleType sampleType, DataSourceType dataSourceType, int assetProfilationPeriodSeconds)
        {
            var measurements = new List<MeasurementProfileDataModel>();
            // A null asset yields an empty list instead of querying.
            if (asset == null)
            {
                return measurements;
            }
            var lasProfileSelects = dependencyFactory.GetProfileSelects(asset.Type, dataSourceType);

            foreach (var select in lasProfileSelects)
            {
                // The same select instances are reused with parameters assigned before each
                // Execute, so the parameters must be set before the call.
                select.Id = asset.Id;
                select.AssetProfilationPeriodSeconds = assetProfilationPeriodSeconds;
                select.DayType = dayType;
                foreach (var item in select.Execute())
                {
                    // Each result row becomes a list of profile models. The after-map action
                    // stamps each model with the period, the asset Uid and the data source, and
                    // then only models of the requested sample type are kept.
                    var mappedProfiles = mapper.Map<IEnumerable<MeasurementProfileDataModel>>(item, dest =>
                    {
                        foreach (var d in dest)
                        {
                            d.AssetProfilationPeriodSeconds = assetProfilationPeriodSeconds;
                            d.AssetGuid = asset.Uid;
                            d.DataSourceType = dataSourceType;
                        }
                    }).Where(p => p.SampleType == sampleType);

                    measurements.AddRange(mappedProfiles);
                }
            }

            return measurements;
        }
        /// <summary>
        /// This overload queries every asset of a type with no asset Id or sample filter, and its
        /// after-map does not set AssetGuid, so that value comes only from the converter.
        /// </summary>
        public IReadOnlyList<MeasurementProfileDataModel> GetLastProfiles(string dayType, AssetType assetType
         , DataSourceType dataSourceType, int assetProfilationPeriodSeconds)
        {
            var measurements = new List<MeasurementProfileDataModel>();

            var lasProfileSelects = dependencyFactory.GetProfileSelects(assetType, dataSourceType);

            foreach (var select in lasProfileSelects)
            {
                select.AssetProfilationPeriodSeconds = assetProfilationPeriodSeconds;
                select.DayType = dayType;
                foreach (var item in select.Execute())
                {
                    var mappedProfiles = mapper.Map<IEnumerable<MeasurementProfileDataModel>>(item, dest =>
                    {
                        foreach (var d in dest)
                        {
                            d.AssetProfilationPeriodSeconds = assetProfilationPeriodSeconds;
                            d.DataSourceType = dataSourceType;
                        }

                    });

                    measurements.AddRange(mappedProfiles);
                }
            }

            return measurements;
        }
    }
}
