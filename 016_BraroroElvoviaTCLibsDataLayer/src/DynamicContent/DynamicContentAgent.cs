/*
 * Reads dynamic content items from the IDynamicContentProvider instances and writes a dynamic
 * value with its last measurement time to each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DynamicContent
{
    public class DynamicContentAgent : IDynamicContentAgent
    {
        private readonly IDataProviderManager providerManager;

        public DynamicContentAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        public IReadOnlyList<SDynamicContent> SelectSourceVms()
        {
            // The null-conditional chain returns null, not an empty list, when the manager gives
            // no provider collection.
            return providerManager.GetProviders<IDynamicContentProvider>()
                ?.SelectManySafe(x => x.SelectSourceVms())
                ?.WhereNotNull()
                ?.ToList();
        }
        public bool Insert(long id, string dynamicValue, DateTime lastMeasurement)
        {
            // Every provider is called, and the result is true only if all of them return true.
            // There is no null check here, and an empty provider set makes Min throw.
            return providerManager.GetProviders<IDynamicContentProvider>()
                .Min(x => x.Insert(id, dynamicValue, lastMeasurement));
        }


    }
}
