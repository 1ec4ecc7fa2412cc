/*
 * Registers one map from a DataRow to each LCS engine and lane management result type, so the
 * queries of this layer can turn the rows their procedures return into objects. Every map is built
 * the same way, through MapFromDataRow with the same argument, so the only difference between
 * entries is the target type.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine.LaneManagement;
using Braroro.Elvovia.TC.Libs.DataModels.LaneManagement;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    /// <summary>
    /// Row-to-object mappings of the LCS engine and lane management queries: the procedures name
    /// their columns after the members.
    /// </summary>
    public class LCSEngineMappings : MapperConfigBase
    {
        /// <summary>
        /// Each line adds one DataRow-to-type map; a new result type read by a query of this layer
        /// is added to this list with the same call.
        /// </summary>
        protected override void OnRegisterMappings()
        {
            // LCS engine
            CreateMap<DataRow, VariableMessageSign>().MapFromDataRow(true);
            CreateMap<DataRow, LCSCorridorPanel>().MapFromDataRow(true);
            // Both LCSDisplayableLimitSpeedSelect and the query behind
            // ILCSDisplayableLimitSpeedSelectByModule return this type, so they share this one
            // map.
            CreateMap<DataRow, LCSDisplayableLimitSpeed>().MapFromDataRow(true);
            CreateMap<DataRow, ModulePanel>().MapFromDataRow(true);
            CreateMap<DataRow, ModulePanelList>().MapFromDataRow(true);
            // SetScenarioCommand is a query on this type, so the row it reads back after writing a
            // scenario is mapped here.
            CreateMap<DataRow, SetScenarioResultDto>().MapFromDataRow(true);
            CreateMap<DataRow, CheckQueueScenarioDto>().MapFromDataRow(true);
            CreateMap<DataRow, TunnelScenarios>().MapFromDataRow(true);
            CreateMap<DataRow, TunnelCombos>().MapFromDataRow(true);
            // Target of the single row LCSGetSystemParameter reads back.
            CreateMap<DataRow, LCSSystemParameter>().MapFromDataRow(true);
            CreateMap<DataRow, ArcsBetweenPanelsDto>().MapFromDataRow(true);

            // Lane management
            CreateMap<DataRow, LM_ArcsBetweenPanelsDto>().MapFromDataRow(true);
            CreateMap<DataRow, LM_EvtArcs_Dto>().MapFromDataRow(true);
            CreateMap<DataRow, LM_ModuleTag>().MapFromDataRow(true);
            CreateMap<DataRow, LM_MODULE_DIVCONV>().MapFromDataRow(true);
            CreateMap<DataRow, LM_ScenarioPanel>().MapFromDataRow(true);
        }
    }
}
