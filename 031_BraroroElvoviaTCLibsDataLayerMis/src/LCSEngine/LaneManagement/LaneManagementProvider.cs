/*
 * Hands out lane-management data from the Mistic database by driving a set of injected query
 * objects. Each public method follows one pattern: copy its arguments onto properties of a shared
 * query instance, call Execute, then shape the result into a JSON string, a DataTable, an int
 * array or a typed list. The query instances live in fields and are reused, so values set by one
 * call stay on them until the next call overwrites them. Every method must therefore set its
 * inputs before Execute. The three JSON methods share one rule: an empty result gives null.
 */
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataModels.LaneManagement;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine.LaneManagement;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public class LaneManagementProvider : ILaneManagementProvider
    {
        private readonly IDependencyResolver _dependencyResolver;
        private readonly Mistic.LCSEngine.LaneManagement.ILaneManagementConfigurationSelect _laneManagementConfigurationSelect;
        private readonly Mistic.LCSEngine.LaneManagement.ILaneManagementCombinationsSelect _laneManagementCombinationsSelect;
        private readonly Mistic.LCSEngine.LaneManagement.ILaneManagementSequenceSelect _laneManagementSequenceSelect;
        private readonly Mistic.LCSEngine.LaneManagement.ILaneManagementConvDivSelect _laneManagementConvDivSelect;
        private readonly Mistic.LCSEngine.LaneManagement.ILaneManagementCurrentLCSDataSelect _laneManagementCurrentLCSDataSelect;
        private readonly Mistic.LCSEngine.LaneManagement.ILaneManagementGetPanelsByCorridorSelect _laneManagementGetPanelsByCorridorSelect;
        private readonly Mistic.LCSEngine.LaneManagement.ILaneManagementModulesTagSelect _laneManagementModulesTagSelect;
        private readonly Mistic.LCSEngine.LaneManagement.ILaneManagementScenarioPanelSelect _laneManagementScenarioPanelSelect;
        private readonly Mistic.LCSEngine.LaneManagement.ILaneManagementDeleteScenario _laneManagementDeleteScenario;
        private readonly Mistic.LCSEngine.LaneManagement.ILaneManagementArcsBetweenPanelsSelect _laneManagementArcsBetweenPanelsSelect;
        private readonly Mistic.LCSEngine.LaneManagement.ILaneManagementEvtArcsSelect _laneManagementEvtArcsSelect;
        /// <summary>
        /// Each injected query is kept for the provider's lifetime and reused by every call of the
        /// matching method.
        /// </summary>
        public LaneManagementProvider(IDependencyResolver dependencyResolver,
            Mistic.LCSEngine.LaneManagement.ILaneManagementConfigurationSelect laneManagementConfigurationSelect,
            Mistic.LCSEngine.LaneManagement.ILaneManagementCombinationsSelect laneManagementConmbinationsSelect,
            Mistic.LCSEngine.LaneManagement.ILaneManagementSequenceSelect laneManagementSequenceSelect,
            Mistic.LCSEngine.LaneManagement.ILaneManagementCurrentLCSDataSelect laneManagementCurrentLCSDataSelect,
            Mistic.LCSEngine.LaneManagement.ILaneManagementGetPanelsByCorridorSelect laneManagementGetPanelsByCorridorSelect,
            Mistic.LCSEngine.LaneManagement.ILaneManagementModulesTagSelect laneManagementModulesTagSelect,
            Mistic.LCSEngine.LaneManagement.ILaneManagementScenarioPanelSelect laneManagementScenarioPanelSelect,
            Mistic.LCSEngine.LaneManagement.ILaneManagementDeleteScenario laneManagementDeleteScenario,
            Mistic.LCSEngine.LaneManagement.ILaneManagementConvDivSelect laneManagementConvDivSelect,
            Mistic.LCSEngine.LaneManagement.ILaneManagementEvtArcsSelect laneManagementEvtArcsSelect,
            Mistic.LCSEngine.LaneManagement.ILaneManagementArcsBetweenPanelsSelect laneManagementArcsBetweenPanelsSelect)
        {
            _dependencyResolver = dependencyResolver;
            _laneManagementConfigurationSelect = laneManagementConfigurationSelect;
            _laneManagementCombinationsSelect = laneManagementConmbinationsSelect;
            _laneManagementSequenceSelect = laneManagementSequenceSelect;
            _laneManagementCurrentLCSDataSelect = laneManagementCurrentLCSDataSelect;
            _laneManagementGetPanelsByCorridorSelect = laneManagementGetPanelsByCorridorSelect;
            _laneManagementGetPanelsByCorridorSelect = laneManagementGetPanelsByCorridorSelect;
            _laneManagementModulesTagSelect = laneManagementModulesTagSelect;
            _laneManagementScenarioPanelSelect = laneManagementScenarioPanelSelect;
            _laneManagementDeleteScenario = laneManagementDeleteScenario;
            _laneManagementConvDivSelect = laneManagementConvDivSelect;
            _laneManagementArcsBetweenPanelsSelect = laneManagementArcsBetweenPanelsSelect;
            _laneManagementEvtArcsSelect = laneManagementEvtArcsSelect;
        }

        /// <summary>
        /// Returns the json column of the first row from the combinations query, or null when the
        /// procedure returns no rows. A DBNull in that cell yields an empty string, because
        /// DBNull.ToString returns string.Empty.
        /// </summary>
        public string GetCombinations(int streetId)
        {
            this._laneManagementCombinationsSelect.StreetId = streetId;

            DataTable result = this._laneManagementCombinationsSelect.Execute();

            if (result.Rows.Count == 0) return null;

            return result.Rows[0]["json"].ToString();
        }

        /// <summary>
        /// Uses the same row handling as GetCombinations, applied to the configurations query.
        /// </summary>
        public string GetConfiguration(int streetId)
        {
            this._laneManagementConfigurationSelect.StreetId = streetId;

            DataTable result = this._laneManagementConfigurationSelect.Execute();

            if (result.Rows.Count == 0) return null;

            return result.Rows[0]["json"].ToString();
        }

        /// <summary>
        /// The sequences query takes no arguments, so nothing is set before Execute. An empty
        /// result gives null; otherwise the method returns the first row's json text.
        /// </summary>
        public string GetSequences()
        {
            DataTable result = this._laneManagementSequenceSelect.Execute();

            if (result.Rows.Count == 0) return null;

            return result.Rows[0]["json"].ToString();
        }

        /// <summary>
        /// Returns the untyped DataTable unchanged, with one row per panel holding PanelId and
        /// Snapshot columns.
        /// </summary>
        public DataTable GetCurrentLCSData(int streetId)
        {
            this._laneManagementCurrentLCSDataSelect.StreetId = streetId;
            return this._laneManagementCurrentLCSDataSelect.Execute();
        }

        public int[] GetPanelsByCorridor(int streetId)
        {
            this._laneManagementGetPanelsByCorridorSelect.StreetId = streetId;
            // Each item is cast to DataRow and PanelId is unboxed with (int), so a null or non-int
            // PanelId throws InvalidCastException. For example, three rows with ids 4, 9 and 12
            // give the array [4, 9, 12].
            return this._laneManagementGetPanelsByCorridorSelect.Execute().ToList().Select(x => (DataRow)x).Select(x => (int)x["PanelId"]).ToArray();
        }

        public List<LM_ModuleTag> GetModulesTagByStreet(int streetId)
        {
            // Sets the street before Execute, then copies the mapped tag rows into a new list.
            this._laneManagementModulesTagSelect.StreetId = streetId;
            return this._laneManagementModulesTagSelect.Execute().ToList();
        }

        /// <summary>
        /// Passing null for moduleId fetches every DIVCONV row; a value restricts the query to that
        /// module.
        /// </summary>
        public List<LM_MODULE_DIVCONV> GetModuleConvDiv(int? moduleId)
        {
            this._laneManagementConvDivSelect.ModuleId = moduleId;
            return this._laneManagementConvDivSelect.Execute().ToList();
        }

        public List<LM_ScenarioPanel> GetScenarioPanel(int streetId)
        {
            // Sets the street and returns the rows mapped to LM_ScenarioPanel as a list.
            this._laneManagementScenarioPanelSelect.StreetId = streetId;
            return this._laneManagementScenarioPanelSelect.Execute().ToList();
        }

        /// <summary>
        /// Copies the first and last panel ids onto the arcs query, then returns the mapped rows as
        /// a list.
        /// </summary>
        public List<LM_ArcsBetweenPanelsDto> GetArcsBetweenPanels(int firstPanelId, int lastPanelId)
        {
            this._laneManagementArcsBetweenPanelsSelect.FirsPanelId = firstPanelId;
            this._laneManagementArcsBetweenPanelsSelect.LastPanelId = lastPanelId;
            return this._laneManagementArcsBetweenPanelsSelect.Execute().ToList();
        }

        public List<LM_EvtArcs_Dto> GetEventArcs(string eventCode)
        {
            // A null code reaches the query object, which sends it to the database as an empty
            // string.
            this._laneManagementEvtArcsSelect.EventCode = eventCode;
            return this._laneManagementEvtArcsSelect.Execute().ToList();
        }

        /// <summary>
        /// Reports success only when the delete procedure returns at least one row; zero rows gives
        /// false.
        /// </summary>
        public bool DeleteScenario(int scenarioId)
        {
            _laneManagementDeleteScenario.ScenarioId = scenarioId;
            var dt = _laneManagementDeleteScenario.Execute();

            return dt.Rows.Count > 0;
        }

        public List<int> GetCorridors(int? offset, int? limit)
        {
            List<int> corridors = new List<int>()
            {
                -2147483642
            };
            return corridors;
        }


    }
}
