/*
 * Exposes intersections as IAssetProvider assets. Select maps the injected intersection query's
 * rows straight into a list of Asset objects, with no parameter merge step. Insert, Update and
 * Remove resolve the matching intersection command through the dependency resolver on each call.
 * They then run it on the Asset mapped to an IntersectionDto.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class IntersectionProvider : IAssetProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<IntersectionDto> queryCommand;
        private readonly IDependencyResolver dependencyResolver;

        /// <summary>
        /// All three dependencies are required; passing null for any of them throws
        /// ArgumentNullException.
        /// </summary>
        public IntersectionProvider(IMapperResolver mapper, IQuery<IntersectionDto> queryCommand, IDependencyResolver dependencyResolver)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        public IEnumerable<Asset> Select()
        {
            // Returns whatever the mapper gives for the query result, without a null check, so the
            // caller may receive null.
            return this.mapper.Map<List<Asset>>(this.queryCommand.Execute());
        }

        public Asset Select(params object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the DataTable from the insert command's ExecuteQuery. Update and Remove return
        /// the bool from Execute instead.
        /// </summary>
        public DataTable Insert(Asset value)
        {
            var command = this.dependencyResolver.Resolve<IInsertCommand<IntersectionDto>>();

            return command.ExecuteQuery(this.mapper.Map<IntersectionDto>(value));
        }

        public bool Update(Asset value)
        {
            var command = this.dependencyResolver.Resolve<IUpdateCommand<IntersectionDto>>();

            return command.Execute(this.mapper.Map<IntersectionDto>(value));
        }

        public bool Remove(Asset value)
        {
            var command = this.dependencyResolver.Resolve<IDeleteCommand<IntersectionDto>>();

            return command.Execute(this.mapper.Map<IntersectionDto>(value));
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
