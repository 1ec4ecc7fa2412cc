/*
 * Adapts variable message sign records to the asset provider contract. Select runs the injected
 * sign query and maps the rows to a list of Asset, then resolves the sign parameter query and
 * attaches each group of parameter rows to the asset whose Id equals the group's
 * VariableMessageSignID. Insert, Update and Remove map the Asset to a VariableMessageSignDto and
 * pass it to a command that is resolved from the dependency resolver on every call.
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
    public class VariableMessageSignProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<VariableMessageSignDto> queryCommand;
        private readonly IDependencyResolver dependencyResolver;

        public VariableMessageSignProvider(IMapperResolver mapper, IQuery<VariableMessageSignDto> queryCommand, IDependencyResolver dependencyResolver)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependencyResolver = dependencyResolver ?? throw new
                 ArgumentNullException(nameof(dependencyResolver));
        }

        public IEnumerable<Asset> Select()
        {
            // If the mapper yields null, parameter loading is skipped and null is returned.
            var result = mapper.Map<List<Asset>>(queryCommand.Execute());

            if (result != null)
            {
                var select = dependencyResolver.Resolve<IQuery<VariableMessageSignParameterDto>>();
                // Without a registered parameter query, the assets are returned without
                // parameters.
                if (select != null)
                {
                    var parameters = select.Execute();
                    if (parameters != null && parameters.Any())
                    {
                        // Grouping example: rows with sign ids 5, 5 and 9 give a group of two rows
                        // for 5 and one row for 9.
                        var groupBy = parameters.GroupBy(x => x.VariableMessageSignID, (key, g) => new { ObjectID = key, Values = g.ToList() });
                        foreach (var item in groupBy)
                        {
                            // Only the first asset with a matching Id receives a group; groups
                            // with no matching asset are dropped.
                            var variableMessageSign = result.Where(a => a.Id == item.ObjectID)?.FirstOrDefault();
                            if (variableMessageSign != null)
                            {
                                variableMessageSign.AddOrUpdateParameters(item.Values.Select(v => new AssetParameter { Key = v.ParameterKey, Value = v.ParameterValue }));
                                // The changed asset is written back to the list through the
                                // AddOrUpdate extension.
                                result.AddOrUpdate(variableMessageSign);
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

        public DataTable Insert(DataModels.Asset value)
        {
            // The insert command's result table is returned as is, without being mapped back to an
            // Asset.
            return dependencyResolver.Resolve<IInsertCommand<VariableMessageSignDto>>().ExecuteQuery(mapper.Map<VariableMessageSignDto>(value));
        }

        public bool Update(DataModels.Asset value)
        {
            // Update and Remove return the command's boolean result unchanged.
            return dependencyResolver.Resolve<IUpdateCommand<VariableMessageSignDto>>().Execute(mapper.Map<VariableMessageSignDto>(value));
        }

        public bool Remove(DataModels.Asset value)
        {
            return dependencyResolver.Resolve<IDeleteCommand<VariableMessageSignDto>>().Execute(mapper.Map<VariableMessageSignDto>(value));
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
