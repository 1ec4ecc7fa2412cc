/*
 * Gives callers one place to read and write service request asset creation records. Each method
 * resolves a data command from the dependency resolver, maps between the
 * ServiceRequestAssetCreation model and its DTO with the mapper, and runs the command. Insert and
 * Update resolve their command by its generic interface. The two selects resolve
 * IServiceRequestAssetCreationSelect by registration name, so the name alone decides which query
 * runs.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ServiceRequest
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest;
    using Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;

    public class ServiceRequestAssetCreationProvider : IServiceRequestAssetCreationProvider
    {
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;

        public ServiceRequestAssetCreationProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
        {
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        public bool Insert(ServiceRequestAssetCreation serviceRequest)
        {
            // The message is built lazily and names the incident whose insert had no command
            // registered.
            var command = dependencyResolver.Resolve<IInsertCommand<ServiceRequestAssetCreationDto>>()
                .NotNull(() => "IInsertCommand not found for " + serviceRequest.IncidentID);

            return command.Execute(this.mapper.Map<ServiceRequestAssetCreationDto>(serviceRequest));
        }

        public IEnumerable<ServiceRequestAssetCreation> SelectActive()
        {
            var command = dependencyResolver.Resolve<IServiceRequestAssetCreationSelect>("ServiceRequestAssetCreationSelect")
                .NotNull(() => "IServiceRequestAssetCreationSelect not found");

            // Select is deferred, so each DTO is mapped only as the caller enumerates the result.
            return command.Execute().Select(dto => this.mapper.Map<ServiceRequestAssetCreation>(dto));
        }


        public ServiceRequestAssetCreation SelectByExternalId(string externalId)
        {
            var select = dependencyResolver.Resolve<IServiceRequestAssetCreationSelect>("ServiceRequestAssetCreationSelectByExternalId")
                .NotNull(() => "IServiceRequestAssetCreationSelect not found");

            // Must be set before Execute, because the query reads it while building its SQL
            // parameter.
            select.ExternalId = externalId;

            // Only the first matching row is used. When several rows share the external id the
            // rest are ignored, and when none match the method returns null without mapping.
            var dto = select.Execute().FirstOrDefault();

            if (dto == null) return null;

            var result = this.mapper.Map<ServiceRequestAssetCreation>(dto);

            return result;
        }


        public bool Update(ServiceRequestAssetCreation serviceRequest)
        {
            var command = dependencyResolver.Resolve<IUpdateCommand<ServiceRequestAssetCreationDto>>()
                .NotNull(() => "IUpdateCommand not found for " + serviceRequest.IncidentID);

            return command.Execute(this.mapper.Map<ServiceRequestAssetCreationDto>(serviceRequest));
        }
    }
}
