/*
 * Serves diagnostic statuses by resolving queries and commands from the dependency resolver,
 * looked up by asset type name, and mapping their DTOs to domain models. Reads either run all
 * configured Omnia queries or one query for a given asset type. Rows carrying a positive
 * StatusInstanceID are folded into one status with a parameter list. Writes map the status to a
 * DTO whose AssetId comes from the asset, then run a command resolved by the asset type name.
 * Merge writes reuse one cached command per asset type and command kind.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Config;
using Diag = Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using Models = Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class DiagnosticProvider : Diag.IDiagnosticProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IDependencyResolver dependencyResolver;
        private readonly IDataLayerConfig dataLayerConfig;
        /// <summary>
        /// Caches merge commands by asset type name plus command kind, so repeated InsertOrUpdate
        /// calls for one type feed the same command instance.
        /// </summary>
        private readonly ConcurrentDictionary<string, IMassiveCommand> commands = new ConcurrentDictionary<string, IMassiveCommand>();

        public DiagnosticProvider(IMapperResolver mapper, IDependencyResolver dependencyResolver, IDataLayerConfig dataLayerConfig)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.dataLayerConfig = dataLayerConfig ?? throw new ArgumentNullException(nameof(dataLayerConfig));
        }


        public IEnumerable<Models.DiagnosticStatus> Select()
        {
            // When config entries exist, only queries whose class name equals an Omnia entry's
            // Type plus "Select" are kept. For example, Type EnvironmentSensor matches
            // EnvironmentSensorSelect. With no entries, every registered query runs.
            var selects = dataLayerConfig.AssetTypeDatabase.Any() ?
                    dependencyResolver.ResolveAll<IQuery<DiagnosticStatusDto>>()
                  .Where(x => dataLayerConfig.AssetTypeDatabase
                                             .Where(a => a.DataBase == nameof(Omnia))
                                             .Select(a => a.Type + "Select")
                                             .Contains(x.GetType().Name))
                   : dependencyResolver.ResolveAll<IQuery<DiagnosticStatusDto>>();

            IEnumerable<DiagnosticStatusDto> statusDto = selects.SelectMany(s => s.Execute());

            // Rows with StatusInstanceID above zero come one row per parameter. For example, three
            // rows with id 7 and keys "a", "b" and blank become one status, the first row, with
            // two parameters. Other rows pass through as they are.
            var statusLookup  = statusDto.ToLookup(d => d.StatusInstanceID > 0);
            statusDto = statusLookup[false].Concat(statusLookup[true].GroupBy(d => d.StatusInstanceID).Select(dg => 
            {
                var dto = dg.First();
                dto.Parameters = dg.Where(p => !string.IsNullOrWhiteSpace(p.ParameterKey)).Select(d => new Models.Parameter(d.ParameterKey, d.ParameterValue)).ToList();
                return dto;
            }));

            return mapper.Map<List<Models.DiagnosticStatus>>(statusDto).ToList();
        }

        public IEnumerable<Models.DiagnosticStatus> Select(Models.AssetType assetType)
        {
            // The query is looked up by the asset type name; if none is found, the result is
            // empty.
            var select = dependencyResolver.Resolve<IQuery<DiagnosticStatusDto>>(assetType.ToString());
            if (select == null) return Array.Empty<Models.DiagnosticStatus>();

            IEnumerable<DiagnosticStatusDto> statusDto = select.Execute();

            // Parameter rows are folded by StatusInstanceID in the same way as in the unfiltered
            // Select.
            var statusLookup = statusDto.ToLookup(d => d.StatusInstanceID > 0);
            statusDto = statusLookup[false].Concat(statusLookup[true].GroupBy(d => d.StatusInstanceID).Select(dg =>
            {
                var dto = dg.First();
                dto.Parameters = dg.Where(p => !string.IsNullOrWhiteSpace(p.ParameterKey)).Select(d => new Models.Parameter(d.ParameterKey, d.ParameterValue)).ToList();
                return dto;
            }));

            return mapper.Map<List<Models.DiagnosticStatus>>(statusDto).ToList();
        }

        public IEnumerable<Models.DiagnosticStatus> Select(Models.AssetType type, DateTime from, DateTime to)
        {
            // Traffic light controllers use a different DTO type, so the query is held as dynamic
            // to set From and To and call Execute on either interface.
            dynamic select = type == Models.AssetType.TrafficLightController ? dependencyResolver.Resolve<Diag.ISelectFrom<DataLakeDiagnosticControllerStatusDto>>(type.ToString())
                                                          : dependencyResolver.Resolve<Diag.ISelectFrom<DataLakeDiagnosticStatusDto>>(type.ToString());
            if (select == null) return null;

            select.From = from;
            select.To = to;

            var dto = select.Execute();
            return mapper.Map<IEnumerable<Models.DiagnosticStatus>>(dto);
        }

        public IReadOnlyList<Models.DiagnosticStatus> SelectTLCWithPlans()
        {
            // Resolved without a name, unlike the other lookups.
            var select = dependencyResolver.Resolve<IQuery<DataLakeDiagnosticControllerStatusDto>>();
            return mapper.Map<IEnumerable<Models.DiagnosticStatus>>(select.Execute()).ToList();
        }

        public bool Insert(Models.DiagnosticStatus status, Models.Asset asset)
        {
            var command = dependencyResolver.Resolve<Diag.IDiagnosticInsertCommand>(asset.Type.ToString()).NotNull(() => $"{nameof(Diag.IDiagnosticInsertCommand)} not found for {asset.Type}");
            return command.Execute(MapToDto(status, asset));
        }

        public bool Update(Models.DiagnosticStatus status, Models.Asset asset)
        {
            var command = dependencyResolver.Resolve<Diag.IDiagnosticUpdateCommand>(asset.Type.ToString()).NotNull(() => $"{nameof(Diag.IDiagnosticUpdateCommand)} not found for {asset.Type}");
            return command.Execute(MapToDto(status, asset));
        }

        public bool InsertOrUpdate(Models.DiagnosticStatus value, Models.Asset asset)
        {
            var command = GetCommand<Diag.IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>>(asset.Type, "InsertOrUpdate");
            command.Add(MapToMergeDto(value, asset));
            // Returns true as soon as Add returns; the command's own outcome is not checked.
            return true;
        }

        /// <summary>
        /// GetOrAdd resolves a command only for a key not yet cached, such as
        /// "EnvironmentSensorInsertOrUpdate". Under contention the factory may run more than once,
        /// but only one value is kept.
        /// </summary>
        private IMassiveCommand GetCommand<T>(Models.AssetType assetType, string commandType) where T : class, IMassiveCommand =>
          commands.GetOrAdd(assetType.ToString() + commandType, key => dependencyResolver.Resolve<T>(assetType.ToString())
          .NotNull(() => $"{typeof(T).Name + " command for " + key} not found"));

        /// <summary>
        /// The after-map action sets AssetId from the given asset, so the written id always comes
        /// from the asset argument.
        /// </summary>
        private DiagnosticStatusDto MapToDto(Models.DiagnosticStatus diagnosticStatus, Models.Asset asset) =>
          mapper.Map<Models.DiagnosticStatus, DiagnosticStatusDto>(diagnosticStatus, (src, dest) => { dest.AssetId = asset.Id; });

        private DiagnosticStatusMergeDto MapToMergeDto(Models.DiagnosticStatus diagnosticStatus, Models.Asset asset) =>
          mapper.Map<Models.DiagnosticStatus, DiagnosticStatusMergeDto>(diagnosticStatus, (src, dest) => { dest.AssetId = asset.Id; });
    }
}
