/*
 * Adapts subsystem records to the asset provider contract. Select runs the injected subsystem
 * query and maps the rows to a list of Asset. It then resolves a parameter query and attaches each
 * group of parameter rows to the asset whose Id equals the group's SubSystemId. Insert, Update and
 * Remove map the incoming Asset to a SystemDto and pass it to a command that is resolved from the
 * dependency resolver on every call, so nothing but the query is held between calls.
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
using Asset = Braroro.Elvovia.TC.Libs.DataModels.Asset;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class SystemProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IDependencyResolver dependencyResolver;

        /// <summary>
        /// The list query is injected once, while the parameter query and the write commands are
        /// resolved per call.
        /// </summary>
        private readonly IQuery<SystemDto> queryCommand;

        public SystemProvider(IMapperResolver mapper, IDependencyResolver dependencyResolver, IQuery<SystemDto> queryCommand)
        {
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.dependencyResolver = dependencyResolver ?? throw new
                ArgumentNullException(nameof(dependencyResolver));
        }

        public DataTable Insert(DataModels.Asset value)
        {
            // The insert command's ExecuteQuery result table is returned as is, without being
            // mapped back to an Asset.
            return dependencyResolver.Resolve<IInsertCommand<SystemDto>>().ExecuteQuery(mapper.Map<SystemDto>(value));
        }

        public IEnumerable<Asset> Select()
        {
            // If the mapper yields null, parameter loading is skipped and null is returned.
            var result = mapper.Map<List<Asset>>(queryCommand.Execute());

            if (result != null)
            {
                var select = dependencyResolver.Resolve<IQuery<SystemParameterDto>>();
                // If no parameter query is registered, the assets are returned without parameters.
                if (select != null)
                {
                    var parameters = select.Execute();
                    if (parameters != null && parameters.Any())
                    {
                        // Rows are grouped by SubSystemId; for example, rows with ids 3, 3 and 7
                        // form two groups, and group 3 holds two rows.
                        var groupBy = parameters.GroupBy(x => x.SubSystemId, (key, g) => new { ObjectID = key, Values = g.ToList() });
                        foreach (var item in groupBy)
                        {
                            // A group whose id matches no asset is ignored; if ids repeat in the
                            // list, only the first match receives the parameters.
                            var subsystem = result.Where(a => a.Id == item.ObjectID)?.FirstOrDefault();
                            if (subsystem != null)
                            {
                                subsystem.AddOrUpdateParameters(item.Values.Select(v => new AssetParameter { Key = v.ParameterKey, Value = v.ParameterValue }));
                                // The changed asset is written back to the list through the
                                // AddOrUpdate extension.
                                result.AddOrUpdate(subsystem);
                            }
                        }
                    }
                }
            }

            return result;
        }

        public Asset Select(params object[] args)
        {
            throw new NotImplementedException();
        }

        public bool Update(DataModels.Asset value)
        {
            // The update command's boolean result is returned unchanged, and the same holds for
            // Remove below.
            return dependencyResolver.Resolve<IUpdateCommand<SystemDto>>().Execute(mapper.Map<SystemDto>(value));
        }

        public bool Remove(DataModels.Asset value)
        {
            return dependencyResolver.Resolve<IDeleteCommand<SystemDto>>().Execute(mapper.Map<SystemDto>(value));
        }

        public Asset UpdateAndGet(Asset value)
        {
            throw new NotImplementedException();
        }

        public Asset InsertAndGet(Asset value)
        {
            throw new NotImplementedException();
        }
    }
}
