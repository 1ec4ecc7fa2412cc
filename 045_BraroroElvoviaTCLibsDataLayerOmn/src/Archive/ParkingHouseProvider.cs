/*
 * Loads parking houses through the injected query, maps them to Asset objects, then attaches
 * parameter rows from a separately resolved parameter query, matched to each asset by its
 * ParkingHouseID. Insert, Update and Remove map an Asset back to ParkingHouseDto and hand it to a
 * command that dependencyResolver resolves at call time, so those commands must be registered with
 * it.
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
    /// Data provider responsible for <see cref="ParkingHouseDto"/> DTO objects
    /// </summary>
    public class ParkingHouseProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<ParkingHouseDto> queryCommand;
        /// <summary>
        /// Used on each call to resolve the parameter query and the insert, update and delete
        /// commands, not at construction.
        /// </summary>
        private readonly IDependencyResolver dependencyResolver;

        /// <summary>
        /// <see cref="ParkingHouseProvider"/> ctor
        /// </summary>
        /// <param name="mapper"></param>
        /// <param name="queryCommand"></param>
        /// <param name="dependencyResolver"></param>
        public ParkingHouseProvider(IMapperResolver mapper, IQuery<ParkingHouseDto> queryCommand, IDependencyResolver dependencyResolver)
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
            // The parking house query runs on every call, and its rows are mapped into a List so
            // that assets can be found and updated in place.
            var assets = mapper.Map<List<Asset>>(queryCommand.Execute());

            // A null mapping result is returned as null, not as an empty sequence.
            if (assets is null)
            {
                return assets;
            }

            var query = dependencyResolver.Resolve<IQuery<ParkingHouseParameterDto>>();
            
            // If no parameter query is registered, the parking houses are returned without
            // parameters.
            if (query is null)
            {
                return assets;
            }

            var parameters = query.Execute();

            // A null or empty parameter result leaves the mapped assets unchanged.
            if (parameters is null || !parameters.Any())
            {
                return assets;
            }

            // Rows are grouped by ParkingHouseID; for example, rows for houses 3, 5 and 5 give
            // group 3 with one value and group 5 with two.
            var paramGrp = parameters.GroupBy(x => x.ParkingHouseID, (key, g) => new { ObjectID = key, Values = g.ToList() });

            foreach (var groupedParam in paramGrp)
            {
                // Each group scans the list for the first asset with a matching Id, and groups
                // whose id matches no asset are skipped.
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
            // mapped ParkingHouseDto.
            return dependencyResolver.Resolve<IInsertCommand<ParkingHouseDto>>().ExecuteQuery(mapper.Map<ParkingHouseDto>(value));
        }

        public bool Update(Asset value)
        {
            // Update and Remove return the bool from the resolved command's Execute for the mapped
            // ParkingHouseDto.
            return dependencyResolver.Resolve<IUpdateCommand<ParkingHouseDto>>().Execute(mapper.Map<ParkingHouseDto>(value));
        }

        public bool Remove(Asset value)
        {
            return dependencyResolver.Resolve<IDeleteCommand<ParkingHouseDto>>().Execute(mapper.Map<ParkingHouseDto>(value));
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
