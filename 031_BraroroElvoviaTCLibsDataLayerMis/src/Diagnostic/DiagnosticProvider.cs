/*
 * Reads and writes diagnostic statuses by resolving query and command objects from the dependency
 * resolver rather than holding them directly. A read either joins the results of every registered
 * IQuery<DiagnosticStatusDto>, or uses the single ISelectFrom registered under the asset type's
 * name, and then maps the DTOs to DiagnosticStatus. A write turns a status into a merge DTO
 * stamped with the asset id. It then adds that DTO to a command that is resolved once per asset
 * type and command kind and cached in a concurrent dictionary.
 */
using AutoMapper.Configuration;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using TaskExtensions = Braroro.Elvovia.TC.Libs.Abstractions.Extensions.TaskExtensions;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diagnostic
{
	public class DiagnosticProvider : IDiagnosticProvider
	{
		private readonly IMapperResolver mapper;
		private readonly IDependencyResolver dependencyResolver;
		/// <summary>
		/// Keyed by the asset type name followed by the command kind, so a type named X with
		/// InsertOrUpdate gives the key XInsertOrUpdate. Entries stay for the provider's lifetime.
		/// </summary>
		private readonly ConcurrentDictionary<string, IMassiveCommand> commands = new ConcurrentDictionary<string, IMassiveCommand>();

		public DiagnosticProvider(IMapperResolver mapper, IDependencyResolver dependencyResolver)
		{
			this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
			this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
		}

		#region "GetAllFaults"
		public IEnumerable<DiagnosticStatus> Select()
		{
			// Each registered query runs in turn, and their rows are concatenated before a single
			// mapping pass.
			return mapper.Map<List<DiagnosticStatus>>(dependencyResolver.ResolveAll<IQuery<DiagnosticStatusDto>>().SelectMany(s => s.Execute()));
		}
		#endregion

		#region "GetHASPFaults"
		public IEnumerable<DiagnosticStatus> Select(AssetType type, DateTime from, DateTime to)
		{
			var query = dependencyResolver.Resolve<ISelectFrom<DiagnosticStatusDto>>(type.ToString());

			// When the resolver gives null for the type's name, the caller gets null, not an empty
			// sequence.
			if (query == null)
			{
				return null;
			}

			query.From = from;
			query.To = to;

			return mapper.Map<IEnumerable<DiagnosticStatus>>(query.Execute());
		}

		public bool Insert(DiagnosticStatus status, Asset asset)
		{
			//For now the Insert and the Update are always performed together as an Insert or an Update
			throw new NotImplementedException("Insert function for DMS is not available");
		}

		public bool Update(DiagnosticStatus status, Asset asset)
		{
			//For now the Insert and the Update are always performed together as an Insert or an Update
			throw new NotImplementedException("Update function for DMS is not available");
		}

		public bool InsertOrUpdate(DiagnosticStatus value, Asset asset)
		{
			// Returns true whenever Add returns, and no result from the command is checked.
			GetCommand<IDiagnosticInsertOrUpdateCommand<DiagnosticStatusMergeDto>>(asset.Type, "InsertOrUpdate").Add(MapToMergeDto(value, asset));

			return true;
		}

		private IMassiveCommand GetCommand<T>(AssetType assetType, string commandType) where T : class, IMassiveCommand
		{
			// GetOrAdd keeps one command per key even if two threads race. NotNull is given a
			// message naming T and the key for the case where no command is registered under the
			// asset type.
			return commands.GetOrAdd(assetType.ToString() + commandType, key => dependencyResolver.Resolve<T>(assetType.ToString())
				.NotNull(() => $"{typeof(T).Name} command for {key} not found"));
		}

		private DiagnosticStatusMergeDto MapToMergeDto(DiagnosticStatus diagnosticStatus, Asset asset)
		{
			// The mapper fills the status fields first. The after-map callback then sets AssetId
			// from the asset argument, overriding anything mapping put there.
			return mapper.Map<DiagnosticStatus, DiagnosticStatusMergeDto>(diagnosticStatus, (src, dest) =>
			{
				dest.AssetId = asset.Id;
			});
		}

		public IEnumerable<DiagnosticStatus> Select(AssetType assetType)
		{
			return Array.Empty<DiagnosticStatus>();
		}

		public IReadOnlyList<DiagnosticStatus> SelectTLCWithPlans()
		{
			return Array.Empty<DiagnosticStatus>();
		}

		#endregion
	}
}
