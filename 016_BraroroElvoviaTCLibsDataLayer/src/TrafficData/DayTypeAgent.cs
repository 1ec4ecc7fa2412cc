using Braroro.Elvovia.TC.Libs.DataModels.TrafficData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.TrafficData
{
    /// <summary>
    /// dataLayer agent
    /// </summary>
    public class DayTypeAgent : IDayTypeAgent
    {
        /// <summary>
        /// Select expects at most one registered IDayTypeProvider: with none it returns null rather
        /// than an empty list, and with two or more SingleOrDefault throws
        /// InvalidOperationException.
        /// </summary>
        private readonly IDataProviderManager providerManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="DayTypeAgent"/> class.
        /// </summary>
        /// <param name="providerManager"></param>
        public DayTypeAgent(IDataProviderManager providerManager)
        {
            // Fails at construction so Select never dereferences a null manager.
            this.providerManager = providerManager ?? throw new ArgumentNullException($"{nameof(providerManager)}");
        }

        /// <summary>
        /// Select All items
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SDayType> Select() => providerManager.GetProviders<IDayTypeProvider>().Select(p => p.Select()).SingleOrDefault();
    }
}
