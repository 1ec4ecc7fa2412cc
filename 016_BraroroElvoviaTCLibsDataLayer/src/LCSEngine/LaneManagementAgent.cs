/*
 * Answers lane-management queries from the ILaneManagementProvider implementations held by the
 * data provider manager. Every read method follows one pattern: ask the providers through
 * SelectSafe and keep the first non-null result, returning null when there are no providers or
 * none answers. DeleteScenario instead reports whether at least one provider returned true. No
 * state is kept besides the manager.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels.LaneManagement;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine.LaneManagement;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class LaneManagementAgent : ILaneManagementAgent
    {
        private readonly IDataProviderManager dataProviderManager;

        public LaneManagementAgent(IDataProviderManager dataProviderManager){this.dataProviderManager = dataProviderManager;}

        public string GetCombinations(int streetId)
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // Takes the first non-null string, e.g. provider results null then "A" give "A";
                // an empty string is non-null and would be kept.
                var result = providers.SelectSafe(x => x.GetCombinations(streetId)).FirstOrDefault(x => (x != null));
                return result;
            }

            return null;
        }
        public string GetConfiguration(int streetId)
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // Same first-non-null rule; a provider returning null for this street defers to
                // the next one.
                var result = providers.SelectSafe(x => x.GetConfiguration(streetId)).FirstOrDefault(x => (x != null));
                return result;
            }

            return null;
        }
        public DataTable GetCurrentLCSData(int streetId)
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // A DataTable with zero rows is still non-null, so it is returned rather than
                // falling through to the next provider.
                var result = providers.SelectSafe(x => x.GetCurrentLCSData(streetId)).FirstOrDefault(x => (x != null));
                return result;
            }

            return null;
        }
        public int[] GetPanelsByCorridor(int streetId)
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // An empty array counts as an answer: results [] then [3,4] give [].
                var result = providers.SelectSafe(x => x.GetPanelsByCorridor(streetId)).FirstOrDefault(x => (x != null));
                return result;
            }

            return null;
        }

        public List<LM_ModuleTag> GetModulesTagByStreet(int streetId)
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // Only the first non-null list is returned; lists from several providers are not
                // merged.
                var result = providers.SelectSafe(x => x.GetModulesTagByStreet(streetId)).FirstOrDefault(x => (x != null));
                return result;
            }

            return null;
        }

        public string GetSequences()
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // Takes no arguments; the first non-null string from the providers is returned.
                var result = providers.SelectSafe(x => x.GetSequences()).FirstOrDefault(x => (x != null));
                return result;
            }

            return null;
        }

        /// <summary>
        /// Get ScenarioPanel
        /// </summary>
        /// <param name="streetId">Street Id.</param>
        /// <returns>Scenario Panel</returns>
        public List<LM_ScenarioPanel> GetScenarioPanel(int streetId)
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // Null when no provider yields a list, so callers must handle null as well as an
                // empty list.
                var result = providers.SelectSafe(x => x.GetScenarioPanel(streetId)).FirstOrDefault(x => (x != null));
                return result;
            }

            return null;
        }

        /// <summary>
        /// Delete Scenario
        /// </summary>
        /// <param name="scenarioId">Scenario Id.</param>
        /// <returns>True if any provider deleted the scenario</returns>
        public bool DeleteScenario(int scenarioId)
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // Where keeps the true results and Any checks for one, so false,true gives true
                // and false,false gives false; unlike the reads, no result is picked by order.
                var result = providers.SelectSafe(x => x.DeleteScenario(scenarioId)).Where(x => x)
                    .Any();
                return result;
            }

            // No providers means nothing was deleted, so false.
            return false;
        }

        /// <summary>
        /// Gets LM_MODULE_DIVCONV
        /// </summary>
        /// <param name="moduleId">moduleId</param>
        /// <returns>LM_MODULE_DIVCONV</returns>
        public List<LM_MODULE_DIVCONV> GetModuleConvDiv(int? moduleId)
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // moduleId is passed through as given, including null; how null is read is left to
                // the providers.
                var result = providers.SelectSafe(x => x.GetModuleConvDiv(moduleId)).FirstOrDefault(x => (x != null));
                return result;
            }

            return null;
        }

        public List<LM_ArcsBetweenPanelsDto> GetArcsBetweenPanels(int firsPanel, int lastPanel)
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // The two panel ids are forwarded unchanged and in the same order.
                var result = providers.SelectSafe(x => x.GetArcsBetweenPanels(firsPanel, lastPanel)).FirstOrDefault(x => (x != null));
                return result;
            }

            return null;
        }

        public List<LM_EvtArcs_Dto> GetEventArcs(string eventCode)
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // eventCode is forwarded as given; the first non-null list of event arcs wins.
                var result = providers.SelectSafe(x => x.GetEventArcs(eventCode)).FirstOrDefault(x => (x != null));
                return result;
            }

            return null;
        }

        public List<int> GetCorridors(int? offset, int? limit)
        {
            var providers = dataProviderManager.GetProviders<ILaneManagementProvider>();
            if (providers.Any())
            {
                // offset and limit are passed straight to the providers; the agent does no paging
                // of its own and only picks the first non-null list.
                var result = providers.SelectSafe(x => x.GetCorridors(offset, limit)).FirstOrDefault(x => (x != null));
                return result;
            }

            return null;
        }
    }
}
