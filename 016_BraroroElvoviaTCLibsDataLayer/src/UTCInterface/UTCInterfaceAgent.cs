/*
 * Reads plan and signal group data from every registered UTC interface provider, merging each read
 * into one list, and sends plan updates to all of them. Update results are combined, so one
 * provider reporting false makes the whole update report false.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels.UTCInterface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UTCInterface
{
    public class UTCInterfaceAgent : IUTCInterfaceAgent
    {
        private readonly IDataProviderManager providerManager;

        public UTCInterfaceAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <summary>
        /// The list is materialized here, so providers are queried once per call.
        /// </summary>
        public IReadOnlyList<PlanInfo> SelectPlanInfos()
        {
            return providerManager
                .GetProviders<IUTCInterfaceProvider>()
                .SelectMany(p => p.SelectPlanInfos())
                .ToList();
        }

        public IReadOnlyList<SignalGroupInfo> SelectSignalGroupInfos()
        {
            return providerManager
                .GetProviders<IUTCInterfaceProvider>()
                .SelectMany(p => p.SelectSignalGroupInfos())
                .ToList();
        }

        /// <summary>
        /// Min over bools returns false if any provider returned false; for example, true, false,
        /// true gives false. Every provider is still called, and with no provider registered Min
        /// throws InvalidOperationException.
        /// </summary>
        public bool UpdatePlan(UpdatePlanDto planData)
        {
            return providerManager
                .GetProviders<IUTCInterfaceProvider>()
                .Select(p => p.UpdatePlan(planData))
                .Min();
        }

        /// <summary>
        /// Result rows from all providers are merged into one list, which is empty when no
        /// provider is registered.
        /// </summary>
        public IReadOnlyList<UpdatePlanDtoResult> SelectUpdatePlan(UpdatePlanDto updatePlanDto)
        {
            return providerManager
                .GetProviders<IUTCInterfaceProvider>()
                .SelectMany(p => p.SelectUpdatePlan(updatePlanDto))
                .ToList();
        }
    }
}
