/*
 * Reads and writes asset-creation records for service requests across the registered
 * IServiceRequestAssetCreationProvider instances. Every method first passes the provider list
 * through NotNullOrEmpty with a message that names the provider interface. SelectActive joins all
 * providers' rows. Insert and Update combine boolean results with Min, so one false wins, and they
 * fall back to true if SelectSafe yields null. SelectByExternalId queries each provider with a
 * plain Select and then calls SingleOrDefault, so no match gives null and matches from two
 * providers throw InvalidOperationException.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.ServiceRequest.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ServiceRequest
{
    /// <inheritdoc cref="IServiceRequestAssetCreationAgent"/>
    public class ServiceRequestAssetCreationAgent : IServiceRequestAssetCreationAgent
    {
        /// <summary>
        /// Each call asks this manager for providers; nothing is kept between calls.
        /// </summary>
        private readonly IDataProviderManager providerManager;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public ServiceRequestAssetCreationAgent(IDataProviderManager providerManager)
        {
            // The null manager is rejected here, so the methods can call GetProviders without
            // checking the manager.
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <inheritdoc />
        public IEnumerable<ServiceRequestAssetCreation> SelectActive()
            => providerManager
                .GetProviders<IServiceRequestAssetCreationProvider>()
                .NotNullOrEmpty(() => $"not providers found for {nameof(IServiceRequestAssetCreationProvider)}")
                .SelectManySafe(p => p.SelectActive())
                .WhereNotNull();

        /// <inheritdoc />
        public bool Insert(ServiceRequestAssetCreation serviceRequest)
            => providerManager.
                GetProviders<IServiceRequestAssetCreationProvider>()
                .NotNullOrEmpty(() => $"not providers found for {nameof(IServiceRequestAssetCreationProvider)}")
                .SelectSafe(x => x.Insert(serviceRequest))?.Min() ?? true;

        /// <inheritdoc />
        public bool Update(ServiceRequestAssetCreation serviceRequest)
            => providerManager.
                GetProviders<IServiceRequestAssetCreationProvider>()
                .NotNullOrEmpty(() => $"not providers found for {nameof(IServiceRequestAssetCreationProvider)}")
                .SelectSafe(x => x.Update(serviceRequest))?.Min() ?? true;

        /// <inheritdoc />
        public ServiceRequestAssetCreation SelectByExternalId(string externalId)
            => providerManager
                .GetProviders<IServiceRequestAssetCreationProvider>()
                .NotNullOrEmpty(() => $"not providers found for {nameof(IServiceRequestAssetCreationProvider)}")
                .Select(x => x.SelectByExternalId(externalId))
                .WhereNotNull()
                .SingleOrDefault();
    }
}
