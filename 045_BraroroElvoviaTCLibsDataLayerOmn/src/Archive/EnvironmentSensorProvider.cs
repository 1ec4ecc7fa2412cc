/*
 * Loads environment sensor assets from the archive, attaches their stored parameters, and forwards
 * insert, update and delete requests to data commands. Select first maps the sensor query's rows
 * into a list of Asset objects. It then resolves a separate parameter query and merges each
 * sensor's key/value pairs into the matching asset. Insert, Update and Remove each resolve the
 * matching command through the dependency resolver on every call. They map the Asset to an
 * EnvironmentSensorDto and return the command's result.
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
    /// Implements IAssetProvider for environment sensors. The mapper, the main sensor query and the
    /// resolver are all required; the constructor throws ArgumentNullException when any of them is
    /// null.
    /// </summary>
    public class EnvironmentSensorProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<EnvironmentSensorDto> queryCommand;
        private readonly IDependencyResolver dependencyResolver;

        public EnvironmentSensorProvider(IMapperResolver mapper, IQuery<EnvironmentSensorDto> queryCommand, IDependencyResolver dependencyResolver)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        /// <summary>
        /// Builds the asset list in two passes: base sensor rows first, then parameters merged into
        /// the matching assets. When the mapping gives null, no parameter query is resolved, the
        /// query returns null, or it returns no rows, the method returns the assets as they stand.
        /// </summary>
        public IEnumerable<Asset> Select()
        {
            var assets = this.mapper.Map<List<Asset>>(this.queryCommand.Execute());

            if (assets == null)
                return assets;

            var eSparametersQuery = this.dependencyResolver.Resolve<IQuery<EnvironmentSensorParameterDto>>();

            if (eSparametersQuery == null)
                return assets;

            var eSparametersDtos = eSparametersQuery.Execute();

            if (eSparametersDtos == null || !eSparametersDtos.Any())
                return assets;

            // Groups parameter rows by sensor ID. For example, rows for sensors 7, 7 and 9 give
            // two groups: sensor 7 with two parameters and sensor 9 with one. A group whose ID
            // matches no asset's Id is skipped. The lookup scans the list once per group, and the
            // first asset with that Id wins.
            foreach (var group in eSparametersDtos.GroupBy(x => x.EnvironmentSensorID, (key, g) => new { ID = key, List = g.ToList() }))
            {
                var asset = assets.Where(a => a.Id == group.ID).FirstOrDefault();
                if (asset != null)
                {
                    asset.AddOrUpdateParameters(group.List.Select(v =>
                        new AssetParameter()
                        {
                            Key = v.ParameterKey,
                            Value = v.ParameterValue
                        }));

                    // Writes the asset that now holds the new parameters back into the list
                    // through the AddOrUpdate extension.
                    assets.AddOrUpdate(asset);
                }
            }

            return assets;
        }

        public Asset Select(params object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the DataTable produced by the insert command's ExecuteQuery, not a bool like
        /// Update and Remove.
        /// </summary>
        public DataTable Insert(Asset value)
        {
            var command = this.dependencyResolver.Resolve<IInsertCommand<EnvironmentSensorDto>>();

            return command.ExecuteQuery(this.mapper.Map<EnvironmentSensorDto>(value));
        }

        public bool Update(Asset value)
        {
            var command = this.dependencyResolver.Resolve<IUpdateCommand<EnvironmentSensorDto>>();

            return command.Execute(this.mapper.Map<EnvironmentSensorDto>(value));
        }

        public bool Remove(Asset value)
        {
            var command = this.dependencyResolver.Resolve<IDeleteCommand<EnvironmentSensorDto>>();

            return command.Execute(this.mapper.Map<EnvironmentSensorDto>(value));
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
