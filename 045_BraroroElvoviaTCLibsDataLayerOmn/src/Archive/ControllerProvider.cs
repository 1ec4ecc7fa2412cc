/*
 * Gives asset access for controllers. Select maps every ControllerDto row to an Asset and attaches
 * each controller's parameters. Insert, Update and Remove map an Asset to a ControllerDto and
 * delegate to a command that is resolved from the dependency resolver on each call. The parameter
 * query is resolved the same way and is skipped if the resolver returns null. The single-asset
 * Select, UpdateAndGet and InsertAndGet throw NotImplementedException.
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
    public class ControllerProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<ControllerDto> queryCommand;
        private readonly IDependencyResolver dependencyResolver;

        public ControllerProvider(IMapperResolver mapper,
            IQuery<ControllerDto> queryCommand, IDependencyResolver dependencyResolver)
        {
            // All three dependencies are required. A null one throws ArgumentNullException at
            // construction rather than on first use.
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        public IEnumerable<Asset> Select()
        {
            // If the mapping yields null, that null is returned and no parameters are loaded.
            var result = mapper.Map<List<Asset>>(queryCommand.Execute());

            if (result != null) 
            { 
                var queryCommandParameter = dependencyResolver.Resolve<IQuery<ControllerParameterDto>>();
                if (queryCommandParameter != null)
                {
                    var parameters = queryCommandParameter.Execute();

                    // A null or empty parameter set leaves the assets exactly as mapped.
                    if (parameters != null && parameters.Any())
                    {
                        // Grouping lets each asset receive all its parameters in one
                        // AddOrUpdateParameters call. For example, rows for controllers 5, 5 and 8
                        // give two groups: 5 with two values and 8 with one.
                        var groupedParameters = parameters
                            .GroupBy(x => x.ControllerID,
                            (key, g) => new
                            {
                                ObjectID = key,
                                Values = g.ToList()
                            })
                            .ToList();

                        foreach (var item in groupedParameters)
                        {
                            // A group whose ControllerID matches no asset Id is ignored. If
                            // several assets share an Id, only the first one receives the
                            // parameters.
                            var obj = result
                                .Where(a => a.Id == item.ObjectID)
                                .FirstOrDefault();

                            if (obj != null)
                            {
                                obj.AddOrUpdateParameters(item.Values.Select(v => new AssetParameter
                                {
                                    Key = v.ParameterKey,
                                    Value = v.ParameterValue
                                }));

                                result.AddOrUpdate(obj);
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

        public DataTable Insert(Asset value)
        {
            // Returns the insert command's result table, which holds the controller's Id and GUID
            // from the script's final SELECT.
            var insertCommand = dependencyResolver.Resolve<IInsertCommand<ControllerDto>>();
        
            return insertCommand.ExecuteQuery(mapper.Map<ControllerDto>(value));
        }

        public bool Update(Asset value)
        {
            var updateCommand = dependencyResolver.Resolve<IUpdateCommand<ControllerDto>>();

            return updateCommand.Execute(mapper.Map<ControllerDto>(value));
        }

        public bool Remove(Asset value)
        {
            var deleteCommand = dependencyResolver.Resolve<IDeleteCommand<ControllerDto>>();

            return deleteCommand.Execute(mapper.Map<ControllerDto>(value));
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
