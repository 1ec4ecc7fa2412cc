/*
 * Adapts parking-sign rows in the Omnia archive to the generic asset provider. Reads go through
 * the injected parking-sign query and a parameter query resolved separately. Writes map an Asset
 * to a ParkingSignDto and hand it to an insert, update or delete command fetched from the
 * dependency resolver on each call. Select merges parameter rows into the mapped assets by id. The
 * single-item select and the two get-after-write methods are not supported and throw.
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
    public class ParkingSignProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<ParkingSignDto> queryCommand;
        private readonly IDependencyResolver dependencyResolver;        

        public ParkingSignProvider(IMapperResolver mapper, IQuery<ParkingSignDto> queryCommand, IDependencyResolver dependencyResolver)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        /// <summary>
        /// Maps every queried sign to an Asset, then attaches parameters grouped by ParkingSignID
        /// to the asset with the same Id. If the mapper yields null, null is returned. If the
        /// parameter query cannot be resolved or returns nothing, the assets come back without
        /// parameters. Example: parameter rows for signs 5, 5 and 9 with assets 5 and 7 give asset
        /// 5 two parameters, leave 7 unchanged and drop the row for 9.
        /// </summary>
        public IEnumerable<Asset> Select()
        {
            var results = this.mapper.Map<List<Asset>>(this.queryCommand.Execute());
            if (results != null)
            {
                var parameterQuery = this.dependencyResolver.Resolve<IQuery<ParkingSignParameterDto>>();
                if (parameterQuery != null)
                {
                    var parameters = parameterQuery.Execute();
                    if (parameters != null && parameters.Any())
                    {
                        var groupedParameters = parameters.GroupBy(x => x.ParkingSignID, (key, g) =>
                           new
                           {
                               ObjectID = key,
                               Values = g.ToList()
                           })
                            .ToList();
                        foreach (var parameterGroup in groupedParameters)
                        {
                            var item = results.Where(a => a.Id == parameterGroup.ObjectID)?.FirstOrDefault();
                            if (item != null)
                            {
                                item.AddOrUpdateParameters(parameterGroup.Values.Select(v => new AssetParameter()
                                { Key = v.ParameterKey, Value = v.ParameterValue }));
                                // Writes the changed item back into the result list through the
                                // AddOrUpdate extension.
                                results.AddOrUpdate(item);
                            }
                        }
                    }
                }
            }
            return results;
        }

        public Asset Select(params object[] args)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Resolves the insert command at call time and returns the table it produces.
        /// </summary>
        public DataTable Insert(Asset value)
        {
            return this.dependencyResolver.Resolve<IInsertCommand<ParkingSignDto>>().ExecuteQuery(this.mapper.Map<ParkingSignDto>(value));
        }

        public bool Update(Asset value)
        {
            return this.dependencyResolver.Resolve<IUpdateCommand<ParkingSignDto>>().Execute(this.mapper.Map<ParkingSignDto>(value));
        }

        public bool Remove(Asset value)
        {
            return this.dependencyResolver.Resolve<IDeleteCommand<ParkingSignDto>>().Execute(this.mapper.Map<ParkingSignDto>(value));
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
