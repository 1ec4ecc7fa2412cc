/*
 * Sends service-request reads and writes to every registered IServiceRequestProvider and combines
 * their answers. Boolean writes combine provider results with Min, so a false from any provider
 * makes the whole result false, because false orders below true. If the provider list or the
 * SelectSafe result is null, Insert and Update fall back to true, while Delete and
 * DeleteByIncidentId fall back to false. Selects join the providers' rows into one sequence, and
 * return null rather than an empty sequence when the manager returns no provider list.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest
{
    /// <inheritdoc cref="IServiceRequestAgent"/>
    public class ServiceRequestAgent : IServiceRequestAgent
    {
        /// <summary>
        /// Each method asks this manager for providers again.
        /// </summary>
        private readonly IDataProviderManager providerManager;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public ServiceRequestAgent(IDataProviderManager providerManager)
        {
            // Rejecting a null manager here means the later ?. checks only have to cover a null
            // provider list.
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <inheritdoc />
        public bool Insert(ServiceRequestModel serviceRequest, Dictionary<string, string> config)
            => providerManager.GetProviders<IServiceRequestProvider>()?
                .SelectSafe(x => x.Insert(serviceRequest, config))?.Min() ?? true;

        /// <inheritdoc />
        public bool Insert(ServiceRequestModelCRMS serviceRequest, Dictionary<string, string> config)
            => providerManager.GetProviders<IServiceRequestProvider>()?
                .SelectSafe(x => x.Insert(serviceRequest, config))?.Min() ?? true;

        /// <inheritdoc/>
        public bool Update(ServiceRequestModel serviceRequest)
            => providerManager.GetProviders<IServiceRequestProvider>()?
                .SelectSafe(x => x.Update(serviceRequest))?.Min() ?? true;

        /// <inheritdoc />
        public IEnumerable<ServiceRequestModel> Select(string incidentId)
        {
            var cc = providerManager.GetProviders<IServiceRequestProvider>();
            // A null provider list yields null rather than an empty sequence, so callers must
            // check the result.
            if (cc == null)
                return null;

            // The joined result may itself be null, which is why the next line uses ?.
            var dd = cc.SelectManySafe(x => x.Select(incidentId));
            return dd?.WhereNotNull();
        }

        /// <inheritdoc />
        public IEnumerable<ServiceRequestModel> SelectWhere(string whereClause)
        {
            var cc = providerManager.GetProviders<IServiceRequestProvider>();
            if (cc == null)
                return null;

            // The clause text is passed to each provider unchanged.
            var dd = cc.SelectManySafe(x => x.SelectWhere(whereClause));
            return dd?.WhereNotNull();
        }

        /// <inheritdoc/>
        public bool Delete(DateTime dateStartToRemove)
            => providerManager.GetProviders<IServiceRequestProvider>()?
                .SelectSafe(x => x.Delete(dateStartToRemove))?.Min() ?? false;

        /// <inheritdoc/>
        public bool DeleteByIncidentId(int incidentId)
            => providerManager.GetProviders<IServiceRequestProvider>()?
                .SelectSafe(x => x.DeleteByIncidentId(incidentId))?.Min() ?? false;
    }
}
