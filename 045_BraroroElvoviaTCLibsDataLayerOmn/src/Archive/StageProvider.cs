/*
 * Exposes Omnia stage rows as generic assets. The injected stage query feeds Select, which then
 * resolves a stage-parameter query and merges its rows into the assets by id. Insert, Update and
 * Remove map the Asset to a StageDto and run a command resolved from the dependency resolver at
 * call time. The single-item select and the get-after-write methods throw NotSupportedException.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class StageProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IDependencyResolver dependencyResolver;
        private readonly IQuery<StageDto> queryCommand;

        public StageProvider(IMapperResolver mapper, IDependencyResolver dependencyResolver, IQuery<StageDto> queryCommand)
        {
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        public DataTable Insert(Asset value)
        {
            // Each write resolves its command from the resolver when called rather than holding it
            // in a field.
            return this.dependencyResolver.Resolve<IInsertCommand<StageDto>>().ExecuteQuery(this.mapper.Map<StageDto>(value));
        }

        public bool Remove(Asset value)
        {
            return this.dependencyResolver.Resolve<IDeleteCommand<StageDto>>().Execute(this.mapper.Map<StageDto>(value));
        }

        /// <summary>
        /// Returns the mapped stage list with parameters attached. Parameter rows are grouped by
        /// StageId, and each group goes to the asset whose Id matches; groups with no matching
        /// asset are skipped. A null mapped list is returned as null, and an unresolved or empty
        /// parameter query leaves the assets untouched. Example: rows for stages 2, 2 and 4 with
        /// assets 2 and 3 give stage 2 two parameters and ignore 4.
        /// </summary>
        public IEnumerable<Asset> Select()
        {
            var stageItems = this.mapper.Map<List<Asset>>(this.queryCommand.Execute());

            if (stageItems != null)
            {
                var parameterQuery = this.dependencyResolver.Resolve<IQuery<StageParameterDto>>();
                if (parameterQuery != null)
                {
                    var parameters = parameterQuery.Execute();
                    if (parameters != null && parameters.Any())
                    {
                        var groupedParameters = parameters.GroupBy(x => x.StageId, (key, g) =>
                           new
                           {
                               ObjectID = key,
                               Values = g.ToList()
                           })
                            .ToList();
                        foreach (var parameterGroup in groupedParameters)
                        {
                            var item = stageItems.Where(a => a.Id == parameterGroup.ObjectID)?.FirstOrDefault();
                            if (item != null)
                            {
                                item.AddOrUpdateParameters(parameterGroup.Values.Select(v => new AssetParameter()
                                { Key = v.ParameterKey, Value = v.ParameterValue }));
                                // Puts the updated item back into the list through AddOrUpdate.
                                stageItems.AddOrUpdate(item);
                            }
                        }
                    }
                }
            }
            return stageItems;
        }
        public Asset Select(params object[] args)
        {
            throw new NotSupportedException();
        }

        public bool Update(Asset value)
        {
            return this.dependencyResolver.Resolve<IUpdateCommand<StageDto>>().Execute(this.mapper.Map<StageDto>(value));
        }

        public Asset UpdateAndGet(Asset value)
        {
            throw new NotSupportedException();
        }

        public Asset InsertAndGet(Asset value)
        {
            throw new NotSupportedException();
        }

    }
}
