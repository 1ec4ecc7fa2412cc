/*
 * Implements the Omnia service request provider by resolving commands and queries from the
 * dependency resolver, mostly by registration name, mapping between the ServiceRequestModel or
 * ServiceRequestModelCRMS types and their DTOs, and executing them. Inserts, the update and the
 * deletes return the command's boolean result, and the selects return models mapped from the query
 * rows. Each resolved command passes through NotNull with a message naming what was not found
 * before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;
using Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    public class ServiceRequestProvider : IServiceRequestProvider
    {
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;

        public ServiceRequestProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
        {
            // Both dependencies are required; a null argument throws ArgumentNullException at
            // construction rather than on first use.
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        /// <summary>
        /// The config is handed to the insert command unchanged alongside the mapped DTO, and the
        /// NotNull message names the incident ID.
        /// </summary>
        public bool Insert(ServiceRequestModel serviceRequest, Dictionary<string, string> config)
        {
            return
                dependencyResolver
                    .Resolve<IServiceRequestAssetFaultInsert<ServiceRequestAssetFaultDto>>()
                    .NotNull(() => $"{nameof(IServiceRequestAssetFaultInsert<ServiceRequestAssetFaultDto>)} not found for {serviceRequest.IncidentId}")
                    .Execute(mapper.Map<ServiceRequestAssetFaultDto>(serviceRequest), config);
        }

        /// <summary>
        /// The CRMS variant follows the same flow with the CRMS DTO, and its NotNull message names
        /// the person ID instead.
        /// </summary>
        public bool Insert(ServiceRequestModelCRMS serviceRequest, Dictionary<string, string> config)
        {
            return
              dependencyResolver
                  .Resolve<IServiceRequestAssetFaultCRMSInsert<ServiceRequestAssetFaultCRMSDto>>()
                  .NotNull(() => $"{nameof(IServiceRequestAssetFaultCRMSInsert<ServiceRequestAssetFaultCRMSDto>)} not found for {serviceRequest.PersonID}")
                  .Execute(mapper.Map<ServiceRequestAssetFaultCRMSDto>(serviceRequest), config);
        }

        public IEnumerable<ServiceRequestModel> Select(string incidentId)
        {
            var query = dependencyResolver.Resolve<IServiceRequestSelect>("ServiceRequestAssetFaultSelect");
            query.IncidentId = incidentId;
            // Rows are cast to object and mapped one by one; LINQ Select is deferred, so mapping
            // to ServiceRequestModel happens only as the caller enumerates.
            return query.Execute().Cast<object>().Select(dto => mapper.Map<ServiceRequestModel>(dto));
        }

        public IEnumerable<ServiceRequestModel> SelectWhere(string whereClause)
        {
            // The where clause is handed to the query untouched, and the query inserts it into its
            // SQL.
            var query = dependencyResolver.Resolve<IServiceRequestSelectWithWhereClause>("ServiceRequestSelectWithWhereClause");
            query.WhereClause = whereClause;

            return query.Execute().Cast<object>().Select(dto => mapper.Map<ServiceRequestModel>(dto));
        }

        public bool Update(ServiceRequestModel serviceRequest)
        {
            ICommand<ServiceRequestAssetFaultDto> command =
                dependencyResolver
                    .Resolve<IUpdateCommand<ServiceRequestAssetFaultDto>>("ServiceRequestAssetFaultUpdate")
                    .NotNull(() => $"{nameof(IUpdateCommand<ServiceRequestAssetFaultDto>)} not found");

            ServiceRequestAssetFaultDto dto = mapper.Map<ServiceRequestAssetFaultDto>(serviceRequest);
            // The whole model is mapped, so every property the map fills reaches the update
            // command.
            return command.Execute(dto);
        }

        public bool Delete(DateTime dateStartToRemove)
        {
            ICommand<ServiceRequestAssetFaultDto> command =
                dependencyResolver
                    .Resolve<IDeleteCommand<ServiceRequestAssetFaultDto>>("ServiceRequestAssetFaultDelete")
                    .NotNull(() => $"{nameof(IDeleteCommand<ServiceRequestAssetFaultDto>)} not found");
            // The DTO carries nothing but the cut-off date in StatusDate; every other field stays
            // at its default.
            ServiceRequestAssetFaultDto dto = new ServiceRequestAssetFaultDto
            {
                StatusDate = dateStartToRemove
            };
            return command.Execute(dto);
        }

        public bool DeleteByIncidentId(int incidentId)
        {
            ICommand<ServiceRequestAssetFaultDto> command =
                dependencyResolver
                    .Resolve<IDeleteCommand<ServiceRequestAssetFaultDto>>("ServiceRequestAssetFaultDeleteByIncidentId")
                    .NotNull(() => $"{nameof(IDeleteCommand<ServiceRequestAssetFaultDto>)} not found");
            // The int incident ID becomes text because IncidentId is a string on the DTO; for
            // example, 4711 becomes "4711".
            ServiceRequestAssetFaultDto dto = new ServiceRequestAssetFaultDto()
            {
                IncidentId = incidentId.ToString()
            };
            return command.Execute(dto);
        }
    }
}
