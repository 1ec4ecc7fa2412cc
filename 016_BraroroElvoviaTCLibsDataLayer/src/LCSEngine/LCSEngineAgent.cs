/*
 * Serves lane-control data by querying every ILCSEngineProvider from the provider manager and then
 * merging, indexing or forwarding the results. Reads concatenate provider results in the order the
 * manager yields them, and the dictionary and lookup methods key those results by panel or by
 * module. Delete, refresh and activate commands go to each provider in turn. SetScenario,
 * LCSGetSystemParameter and CheckQueueScenario stop at the first provider whose answer settles the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class LCSEngineAgent : ILCSEngineAgent
    {
        private readonly IDataProviderManager providerManager;

        public LCSEngineAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager;
        }

        public IEnumerable<LCSCorridorPanel> SelectCorridorPanels()
        {
            // The result is not copied into a list, so providers are queried only when the caller
            // enumerates it, and again on each further enumeration.
            return providerManager.GetProviders<ILCSEngineProvider>().SelectMany(p => p.SelectCorridorPanels());
        }

        public IReadOnlyList<VariableMessageSign> SelectLCS()
        {
            return providerManager.GetProviders<ILCSEngineProvider>().SelectMany(p => p.SelectLCS()).ToList();
        }

        public IReadOnlyDictionary<Guid, int?> SelectMaxDisplayableLimitSpeedByPanel()
        {
            // ToDictionary throws ArgumentException if the same PanelGuid comes back twice,
            // whether from one provider or from two.
            return providerManager.GetProviders<ILCSEngineProvider>().SelectMany(p => p.SelectDisplayableLimitSpeed())
                .ToDictionary(c => c.PanelGuid, c => c.MaxDisplayableLimitSpeed);
        }

        /// <summary>
        /// Search max max limit speed for each module contains in DB
        /// </summary>
        /// <returns></returns>
        public IReadOnlyDictionary<long, int?> SelectMaxDisplayableLimitSpeedByModule()
        {
            // Casting a null ModuleId throws InvalidOperationException. Descending order of
            // nullable ints puts nulls last, so a module whose panels have limits 80, null and 100
            // maps to 100. A module maps to null only when none of its panels has a limit.
            return providerManager.GetProviders<ILCSEngineProvider>().SelectMany(p => p.SelectDisplayableLimitSpeedByModule())
                .GroupBy(c => (long)c.ModuleId)
                //for each module choose the panel, within the module, with more limit speed value 
                .Select(g => g.OrderByDescending(a => a.MaxDisplayableLimitSpeed).First())
                .ToDictionary(c => (long)c.ModuleId, c => c.MaxDisplayableLimitSpeed);
        }

        public IReadOnlyDictionary<Guid, int?> SelectCloseLimitSpeedByPanel()
        {
            return providerManager.GetProviders<ILCSEngineProvider>().SelectMany(p => p.SelectDisplayableLimitSpeed())
                .ToDictionary(c => c.PanelGuid, c => c.CloseLimitSpeed);
        }
        public SetScenarioResultDto SetScenario(int? scenarioId, IEnumerable<int> panelList, IEnumerable<ModulePanelList> modulePanelList)
        {
            // FirstOrDefault pulls results lazily, so providers after the first one that returns a
            // non-null result are never called. The method returns null if no provider returns a
            // result.
            return providerManager.GetProviders<ILCSEngineProvider>()
                .Select(p => p.SetScenario(scenarioId, panelList, modulePanelList))
                .FirstOrDefault(r => r != null);
        }

        public void DeleteScenario(long scenarioId)
        {
            // An exception from one provider ends the loop, so later providers never get the
            // delete.
            foreach (var provider in providerManager.GetProviders<ILCSEngineProvider>())
            {
                provider.DeleteScenario(scenarioId);
            }
        }

        public ILookup<long, long> SelectModuleIdsByPanelIds()
        {
            // Indexes module ids by panel id. A panel in several modules keeps all of them, and an
            // unknown panel id gives an empty sequence.
            return providerManager.GetProviders<ILCSEngineProvider>()
                .SelectMany(p => p.SelectModulePanels()).ToLookup(p => p.PanelId, p => p.ModuleId);
        }

        public IReadOnlyList<ModulePanel> SelectModulesByPanelForNonExitLanes(int panelId)
        {
            return providerManager.GetProviders<ILCSEngineProvider>()
                .SelectMany(p => p.SelectModulesByPanelForNonExitLanes(panelId)).ToList();
        }

        public void RefreshScenario(long scenarioId, DateTime stopTime)
        {
            foreach (var provider in providerManager.GetProviders<ILCSEngineProvider>())
            {
                provider.RefreshScenario(scenarioId, stopTime);
            }
        }

        public LCSSystemParameter LCSGetSystemParameter(string systemParam)
        {
            // Providers are asked in order until one returns a non-null parameter. The method
            // returns null if none does.
            return providerManager.GetProviders<ILCSEngineProvider>()
                .Select(p => p.LCSGetSystemParameter(systemParam))
                .Where(c => c != null)
                .FirstOrDefault();
        }

        public bool CheckQueueScenario(long scenarioId)
        {
            // Returns true unless some provider answers false. Null answers are ignored, and
            // having no providers gives true. Any stops at the first false, so later providers are
            // not asked.
            return !providerManager.GetProviders<ILCSEngineProvider>()
                .Select(p => p.CheckQueueScenario(scenarioId))
                .Where(b => b.HasValue)
                .Any(b => b == false);
        }

        public void ActivateScenario(long scenarioId, bool enabled)
        {
            foreach (var provider in providerManager.GetProviders<ILCSEngineProvider>())
            {
                provider.ActivateScenario(scenarioId, enabled);
            }
        }

        public IReadOnlyList<TunnelCombos> SelectTunnelCombos()
        {
            return providerManager.GetProviders<ILCSEngineProvider>()
                .SelectMany(p => p.SelectTunnelCombos()).ToList();
        }

        public IReadOnlyList<TunnelScenarios> SelectTunnelScenarios()
        {
            return providerManager.GetProviders<ILCSEngineProvider>()
                .SelectMany(p => p.SelectTunnelScenarios()).ToList();
        }
    }
}
