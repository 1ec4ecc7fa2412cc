/*
 * Loads LPR units through the injected query, maps them to Asset objects, then attaches parameter
 * rows fetched by a separately resolved parameter query, matched to each asset by unit id. Insert,
 * Update and Remove map an Asset back to LprUnitDto and pass it to a command that
 * dependencyResolver resolves at call time, so those commands must be registered with it.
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
    /// <summary>
    /// Data provider responsible for <see cref="LprUnitDto"/> DTO objects
    /// </summary>
    public class LprUnitProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<LprUnitDto> queryCommand;
        /// <summary>
        /// Resolves the parameter query and the write commands lazily, on each call that needs
        /// them, rather than at construction.
        /// </summary>
        private readonly IDependencyResolver dependencyResolver;

        /// <summary>
        /// <see cref="LprUnitProvider"/> ctor
        /// </summary>
        /// <param name="mapper"></param>
        /// <param name="queryCommand"></param>
        /// <param name="dependencyResolver"></param>
        public LprUnitProvider(IMapperResolver mapper, IQuery<LprUnitDto> queryCommand, IDependencyResolver dependencyResolver)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        /// <summary>
        /// Returns all items together with their parameters.
        /// </summary>
        /// <returns>Collection of data</returns>
        public IEnumerable<Asset> Select()
        {
            // The unit query runs on every call, and its rows are mapped into a List so that
            // assets can be found and updated in place below.
            var assets = mapper.Map<List<Asset>>(queryCommand.Execute());

            // A null mapping result is passed straight back to the caller as null, not as an empty
            // sequence.
            if (assets is null)
            {
                return assets;
            }

            var query = dependencyResolver.Resolve<IQuery<LprUnitParameterDto>>();
            
            // If no parameter query is registered, the units are returned without parameters
            // instead of failing.
            if (query is null)
            {
                return assets;
            }

            var parameters = query.Execute();

            // A null or empty parameter result leaves every asset exactly as it was mapped.
            if (parameters is null || !parameters.Any())
            {
                return assets;
            }

            // Parameter rows are grouped by LprUnitID; for example, rows for units 7, 7 and 9 give
            // two groups, 7 with two values and 9 with one.
            var paramGrp = parameters.GroupBy(x => x.LprUnitID, (key, g) => new { ObjectID = key, Values = g.ToList() });

            foreach (var groupedParam in paramGrp)
            {
                // Each group does a linear search for the first asset with a matching Id, and a
                // group whose id matches no asset is skipped.
                var asset = assets.Where(x => x.Id == groupedParam.ObjectID).FirstOrDefault();

                if (asset is null)
                {
                    continue;
                }

                // Every parameter row becomes an AssetParameter holding its ParameterKey and
                // ParameterValue.
                asset.AddOrUpdateParameters(
                    groupedParam.Values.Select(v => new AssetParameter { Key = v.ParameterKey, Value = v.ParameterValue }));

                // The changed asset is written back into the list through the AddOrUpdate
                // extension.
                assets.AddOrUpdate(asset);
            }

            return assets;
        }

        public Asset Select(params object[] args)
        {
            throw new NotImplementedException();
        }

        public DataTable Insert(Asset value)
        {
            // Returns the DataTable produced by the resolved insert command's ExecuteQuery for the
            // mapped LprUnitDto.
            return dependencyResolver.Resolve<IInsertCommand<LprUnitDto>>().ExecuteQuery(mapper.Map<LprUnitDto>(value));
        }

        public bool Update(Asset value)
        {
            // Returns the bool result of the resolved update command's Execute for the mapped
            // LprUnitDto.
            return dependencyResolver.Resolve<IUpdateCommand<LprUnitDto>>().Execute(mapper.Map<LprUnitDto>(value));
        }

        public bool Remove(Asset value)
        {
            return dependencyResolver.Resolve<IDeleteCommand<LprUnitDto>>().Execute(mapper.Map<LprUnitDto>(value));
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
