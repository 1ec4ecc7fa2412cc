using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Provides methods to retrieve data and manipulate VideoBasedIncidentDetector entity.
    /// </summary>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataLayer.Archive.IAssetProvider" />
    public class VideoBasedIncidentDetectorProvider : IAssetProvider
    {
        /// <summary>
        /// The mapper.
        /// </summary>
        private readonly IMapperResolver mapper;

        /// <summary>
        /// The query command.
        /// </summary>
        private readonly IQuery<VideoBasedIncidentDetectorDto> queryCommand;

        /// <summary>
        /// The dependency resolver.
        /// </summary>
        private readonly IDependencyResolver dependencyResolver;

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoBasedIncidentDetectorProvider" /> class.
        /// </summary>
        /// <param name="mapper">The mapper.</param>
        /// <param name="queryCommand">The query command.</param>
        /// <param name="dependencyResolver">Dependency resolver.</param>
        /// <exception cref="ArgumentNullException">mapper.</exception>
        /// <exception cref="ArgumentNullException">queryCommand.</exception>
        /// <exception cref="ArgumentNullException">dependencyResolver.</exception>
        public VideoBasedIncidentDetectorProvider(IMapperResolver mapper, IQuery<VideoBasedIncidentDetectorDto> queryCommand, IDependencyResolver dependencyResolver)
        {
            // Missing dependencies fail at construction instead of on first use.
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        /// <summary>
        /// Performs retrieving data from DB.
        /// </summary>
        /// <returns>.</returns>
        public IEnumerable<Asset> Select()
        {
            // All VBID rows are mapped to assets first. Parameters are then attached in memory
            // instead of through a SQL join.
            var result = mapper.Map<List<Asset>>(this.queryCommand.Execute());

            if (result != null)
            {
                // The parameter query is resolved on each call. If it is not registered, the
                // assets are returned without parameters.
                var parameterCommand = dependencyResolver.Resolve<IQuery<VideoBasedIncidentDetectorParameterDto>>();

                if (parameterCommand != null)
                {
                    var parameters = parameterCommand.Execute();

                    if (parameters != null && parameters.Any())
                    {
                        // Rows are grouped by owning unit, so each asset is looked up once. Groups
                        // whose unit is not among the selected assets are skipped.
                        foreach (var g in parameters.GroupBy(x => x.VbidUnitID, (key, g) => new { ObjectID = key, Values = g.ToList() }))
                        {
                            // assign parameters
                            var asset = result.Where(a => a.Id == g.ObjectID).FirstOrDefault();

                            if (asset != null)
                            {
                                asset.AddOrUpdateParameters(g.Values.Select(v => new AssetParameter()
                                {
                                    Key = v.ParameterKey,
                                    Value = v.ParameterValue
                                }));

                                // The asset with its merged parameters is written back into the
                                // result list.
                                result.AddOrUpdate(asset);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Performs retrieving data from DB accordingly to provided parameters.
        /// </summary>
        /// <param name="args">Parameters.</param>
        /// <returns>
        /// .
        /// </returns>
        /// <exception cref="NotImplementedException"></exception>
        public Asset Select(params object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Inserts the data to DB.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>.</returns>
        public DataTable Insert(Asset value)
        {
            // A fresh command is resolved on each call. It is cast to ICommand to reach
            // ExecuteQuery, and the Asset is mapped to the dto before execution.
            return ((ICommand<VideoBasedIncidentDetectorDto>)dependencyResolver.Resolve<IInsertCommand<VideoBasedIncidentDetectorDto>>()).ExecuteQuery(mapper.Map<VideoBasedIncidentDetectorDto>(value));
        }

        /// <summary>
        /// Updates the data in a DB.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>.</returns>
        public bool Update(Asset value)
        {
            return ((ICommand<VideoBasedIncidentDetectorDto>)dependencyResolver.Resolve<IUpdateCommand<VideoBasedIncidentDetectorDto>>()).Execute(mapper.Map<VideoBasedIncidentDetectorDto>(value));
        }

        /// <summary>
        /// Removes the data in a DB.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>.</returns>
        public bool Remove(Asset value)
        {
            return ((ICommand<VideoBasedIncidentDetectorDto>)dependencyResolver.Resolve<IDeleteCommand<VideoBasedIncidentDetectorDto>>()).Execute(mapper.Map<VideoBasedIncidentDetectorDto>(value));
        }

        /// <summary>
        /// Updates the data and return entity.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>.</returns>
        /// <exception cref="NotImplementedException"></exception>
        public Asset UpdateAndGet(Asset value)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Inserts the data and gets entity.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>.</returns>
        /// <exception cref="NotImplementedException"></exception>
        public Asset InsertAndGet(Asset value)
        {
            throw new NotImplementedException();
        }
    }
}
