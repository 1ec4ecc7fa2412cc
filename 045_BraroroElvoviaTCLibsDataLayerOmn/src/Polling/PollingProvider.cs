/*
 * Exposes active polling requests as domain models. It resolves the polling query from the
 * dependency resolver, executes it, and maps the DTO list to a list of PollingRequest. The
 * constructor rejects null for either collaborator.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Polling.Dto;
using Braroro.Elvovia.TC.Libs.DataLayer.Polling;
using Braroro.Elvovia.TC.Libs.DataModels.Polling;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Polling
{
    public class PollingProvider : IPollingProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IDependencyResolver dependencyResolver;

        public PollingProvider(IMapperResolver mapper, IDependencyResolver dependencyResolver)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        public IEnumerable<PollingRequest> SelectActive()
        {
            // The query is resolved on every call rather than kept in a field, so this singleton
            // provider does not hold one query and its link across calls.
            return mapper.Map<List<PollingRequest>>(dependencyResolver.Resolve<IQuery<PollingRequestDto>>().Execute());
        }
    }
}
