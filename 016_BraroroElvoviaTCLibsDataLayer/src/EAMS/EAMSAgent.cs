/*
 * Stores and reads EAMS/GIS alignment status records across every IEAMSProvider. Writes combine
 * the providers' boolean results, so a single failure gives false. Reads flatten all providers'
 * results through SelectManySafe and WhereNotNull. Each member tolerates a null provider
 * collection: reads return null, and writes return a fixed bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataModels.Adapters.EAMS;

namespace Braroro.Elvovia.TC.Libs.DataLayer.EAMS
{
    public class EAMSAgent : IEAMSAgent
    {
        private readonly IDataProviderManager providerManager;

        public EAMSAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }


        public bool Insert(EamsGisAlignmentStatusModel EAMSGISStatus)
        {
            // DefaultIfEmpty(true) keeps Min from seeing an empty sequence, so having no providers
            // counts as success; with providers present, one false makes the result false.
            return providerManager.GetProviders<IEAMSProvider>()
                ?.SelectSafe(x => x.Insert(EAMSGISStatus))
                ?.DefaultIfEmpty(true)
                ?.Min()
                ?? true;  // if no provider available, billet it as true (ok)
        }
        public bool Update(EamsGisAlignmentStatusModel EAMSGISStatus)
        {
            return providerManager.GetProviders<IEAMSProvider>()
                ?.SelectSafe(x => x.Update(EAMSGISStatus))
                ?.DefaultIfEmpty(true)
                ?.Min()
                ?? true; // if no provider available, billet it as true (ok)
        }
        public IEnumerable<EamsGisAlignmentStatusModel> Select(int AlignmentStatusId)
        {
            var providers = providerManager.GetProviders<IEAMSProvider>();
            if (providers == null)
                return null;

            var result = providers.SelectManySafe(x => x.Select(AlignmentStatusId));
            return result?.WhereNotNull();
        }

        /// <summary>
        /// whereClause is passed to each provider exactly as given, and this agent neither inspects
        /// nor builds it.
        /// </summary>
        public IEnumerable<EamsGisAlignmentStatusModel> SelectWhere(string whereClause)
        {
            var providers = providerManager.GetProviders<IEAMSProvider>();
            if (providers == null)
                return null;

            var result = providers.SelectManySafe(x => x.SelectWhere(whereClause));
            return result?.WhereNotNull();
        }

        public bool DeleteByAlignmentStatusId(int AlignmentStatusId)
        {
            // There is no DefaultIfEmpty here, and the fallback is false rather than true: ??
            // false applies only when GetProviders or SelectSafe yields null.
            return providerManager.GetProviders<IEAMSProvider>()
                ?.SelectSafe(x => x.DeleteByAlignmentStatusId(AlignmentStatusId))
                ?.Min() 
                ?? false;
        }
        public IEnumerable<EamsGisAssetIncidentIdModel> SelectAssetIncidentID()
        {
            var providers = providerManager.GetProviders<IEAMSProvider>();
            if (providers == null)
                return null;

            var result = providers.SelectManySafe(x => x.SelectAssetIncidentID());
            return result?.WhereNotNull();
        }


    }
}
