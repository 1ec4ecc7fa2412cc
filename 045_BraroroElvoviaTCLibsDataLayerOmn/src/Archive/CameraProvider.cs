/*
 * Turns camera rows into Asset objects and sends Asset writes back to camera commands. Select runs
 * the injected camera query and maps the rows to a list of Asset. It then resolves the camera
 * parameter query and attaches each camera's parameters to its asset. Insert, Update and Remove
 * each map the incoming Asset to a CameraDto and resolve the matching command on every call.
 * Single-item Select, UpdateAndGet and InsertAndGet throw NotImplementedException.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class CameraProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<CameraDto> queryCommand;
        private readonly IDependencyResolver dependencyResolver;

        public CameraProvider(IMapperResolver mapper,
                              IQuery<CameraDto> queryCommand,
                              IDependencyResolver dependencyResolver)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        public IEnumerable<Asset> Select()
        {
            // If mapping yields null, the method returns null and skips the parameter step.
            var cameras = mapper.Map<List<Asset>>(queryCommand.Execute());
            if (cameras != null)
            {
                // This is resolved on every call. If the resolver returns null, or the query
                // returns null or no rows, the cameras come back without parameters.
                var parametersProvider = dependencyResolver.Resolve<IQuery<CameraParameterDto>>();
                if (parametersProvider != null)
                {
                    var parameters = parametersProvider.Execute();
                    if (parameters != null && parameters.Any())
                    {
                        // Rows are grouped by CameraID. For example, rows (5,A), (5,B) and (7,C)
                        // give two groups: 5 with two values and 7 with one.
                        foreach (var group in parameters.GroupBy(x => x.CameraID, (key, g) => new { ObjectID = key, Values = g.ToList() }))
                        {
                            // Each group does a linear search. Only the first asset with that Id
                            // gets the parameters. A group whose Id matches no asset is dropped,
                            // such as 7 above when there is no camera 7.
                            var asset = cameras.Where(a => a.Id == group.ObjectID).FirstOrDefault();
                            if (asset != null)
                            {
                                asset.AddOrUpdateParameters(
                                    group.Values.Select(v => new AssetParameter
                                    {
                                        Key = v.ParameterKey,
                                        Value = v.ParameterValue
                                    }));

                                cameras.AddOrUpdate(asset);
                            }
                        }
                    }
                }
            }

            return cameras;
        }

        public Asset Select(params object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The DataTable from the insert command's ExecuteQuery is returned as it is.
        /// </summary>
        public System.Data.DataTable Insert(Asset value)
        {
            return dependencyResolver.Resolve<IInsertCommand<CameraDto>>()
                .ExecuteQuery(mapper.Map<CameraDto>(value));
        }

        public bool Update(Asset value)
        {
            return dependencyResolver.Resolve<IUpdateCommand<CameraDto>>()
                .Execute(mapper.Map<CameraDto>(value));
        }

        public bool Remove(Asset value)
        {
            return dependencyResolver.Resolve<IDeleteCommand<CameraDto>>()
                .Execute(mapper.Map<CameraDto>(value));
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
