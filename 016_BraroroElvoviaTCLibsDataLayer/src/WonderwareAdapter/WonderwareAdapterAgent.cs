/*
 * Collects alarm codes for a tunnel type by asking each provider returned by the injected provider
 * manager and flattening their alarm lists into one list of codes. The manager is the only state;
 * it is set once in the constructor and must not be null. A null provider array or a null combined
 * result gives null, not an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels.WonderwareAdapter;

namespace Braroro.Elvovia.TC.Libs.DataLayer.WonderwareAdapter
{
    /// <summary>
    /// Provides access to data for the Wonderware IO Server.
    /// </summary>
    public class WonderwareAdapterAgent : IWonderwareAdapterAgent
    {
        #region Private fields

        private readonly IDataProviderManager providerManager;
        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="WonderwareAdapterAgent"/> class.
        /// </summary>
        /// <param name="providerManager">The provider manager.</param>
        /// <exception cref="ArgumentNullException">providerManager</exception>
        public WonderwareAdapterAgent(IDataProviderManager providerManager)
        {
            // Rejecting null here lets GetAlarmNodes use the manager without checking it again.
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        #endregion

        #region IDataAgent Implementation

        /// <summary>
        /// Gets Alarm Nodes
        /// </summary>
        /// <param name="tunnelTypeId"></param>
        public IReadOnlyList<string>? GetAlarmNodes(int tunnelTypeId)
        {
            IWonderwareAdapterProvider[]? providers = providerManager.GetProviders<IWonderwareAdapterProvider>();
            if (providers == null)
            {
                return null;
            }

            IEnumerable<TunnelAlarm>? found = providers.SelectManySafe(x =>
            {
                IReadOnlyList<TunnelAlarm?>? fn = x.GetAlarmNodes(tunnelTypeId);
                if (fn == null)
                {
                    // A provider with no alarm list yields null for itself; handling that is left
                    // to SelectManySafe.
                    return null;
                }

                // Null entries are dropped so that AlarmCode below is read only from real alarms.
                return fn.WhereNotNull();
            });
            if (found == null)
            {
                return null;
            }

            // Duplicates are not removed, so two providers each reporting the same alarm give its
            // code twice.
            return found.Select(x => x.AlarmCode).ToList();
        }
        #endregion
    }
}
