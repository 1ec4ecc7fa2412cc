/*
 * Serves dynamic content through two paths. One reads the source rows with the injected select
 * query and maps them to SDynamicContent models. The other writes one value through an insert
 * command resolved by name on each call. The mapper, query and resolver are injected once and
 * checked for null in the constructor.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataLayer.DynamicContent;
using System.Collections.Generic;
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.DynamicContent.dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.DynamicContent
{
    /// <summary>
    /// DynamicContent provider implementation.
    /// </summary>
    public class DynamicContentProvider : IDynamicContentProvider
    {
        private readonly IMapperResolver mapper;
        private readonly DataAccess.IQuery<SDynamicContentDto> queryCommand;
        private readonly IDependencyResolver dependencyResolver;
        
   
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mapper">Mapper.</param>
        /// <param name="queryCommand">Query provider.</param>
        /// <param name="dependencyResolver">Dependency resolver.</param>
        public DynamicContentProvider(
            IMapperResolver mapper, 
            DataAccess.IQuery<SDynamicContentDto> queryCommand, 
            IDependencyResolver dependencyResolver)
        {

            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
           
            
        }

        /// <summary>
        /// Runs the select and maps every returned DTO into a new list of models.
        /// </summary>
        public IEnumerable<SDynamicContent> SelectSourceVms() {
            IEnumerable<SDynamicContentDto> query = queryCommand.Execute();
            return mapper.Map<List<SDynamicContent>>(query);
        }

        /// <inheritdoc/>
        public bool Insert(long id, string dynamicValue, DateTime lastMeasurement)
        {
            // The name must match the one given when IDynamicContentInsert was registered, or
            // resolution fails.
            IDynamicContentInsert cmd = dependencyResolver.Resolve<IDynamicContentInsert>("DynamicContentVMSDto");
            dto.DynamicContentVMSDto dynamicContentDto = new dto.DynamicContentVMSDto()
            {
                dynamicContentId = id,
                currentValue = dynamicValue,
                lastContentUpdate = lastMeasurement
            };

            // The DTO is mapped to its own type before execution. A lastMeasurement of
            // DateTime.MinValue keeps the stored timestamp on update, because the insert sends it
            // as NULL.
            return cmd.Execute(mapper.Map<DynamicContentVMSDto>(dynamicContentDto));
        }
    }
}
