/*
 * Selects situations from the Mistic database with their model's severity, location, arc and type
 * mapping. The result can be filtered by GUID. GetExecuteQuery appends a WHERE clause based on
 * Guids: none for null, an always-false clause for an empty array, or one parameter per GUID. It
 * adds those parameters to the link as it builds the text.
 */
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Situations
{
    public class SituationSelect : QueryBase<SituationDto>, ISituationSelect
    {
        /// <summary>
        /// The inner joins drop situations that lack a model or a type mapping, and a situation
        /// with several models yields one row per model. The LEFT JOIN keeps rows whose arc is
        /// missing, with id_arc_vendor set to NULL.
        /// </summary>
        private const string queryString = @"SELECT evnSt.GUID, evntMod.severity, evntMod.locationType, evntMod.arcId, evntMod.y, evntMod.x, evntMod.onBothDir, mapping.datexDob, mapping.datexPhr, arc.id_arc_vendor 
            FROM [dbo].[D_EVT_SITUATION] evnSt
            INNER JOIN [dbo].[D_EVT_SITUATION_MODELS] evnStModels on evnStModels.situationId = evnSt.situationId
            INNER JOIN [dbo].[D_EVT_MODEL] evntMod on evntMod.id_evtModel = evnStModels.id_evtModel
            INNER JOIN [dbo].[S_EVTDD_TYPEMAPPING] mapping on evntMod.eventTypeId = mapping.eventTypeId and evntMod.eventSubTypeId = mapping.eventSubTypeId
            LEFT JOIN [dbo].[S_ARC] arc on arc.ID_ARC = evntMod.arcId";
        public SituationSelect(
                   ISqlServerLink link,
                   IMapperResolver mapper)
                   : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Parameter GUID
        /// </summary>
        public string[] Guids { get; set; }
        protected override string GetExecuteQuery()
        {
            // Null means no filter. An empty array matches no rows.
            if (Guids != null)
            {
                if (Guids.Length == 0)
                    return queryString + " WHERE 1 = 0";
                // Each GUID gets its own numbered parameter. For example, ["a","b"] produces "
                // WHERE evnSt.GUID in (@guid0,@guid1)".
                var guidParameters = new List<string>();
                for (int i = 0; i < Guids.Length; i++)
                {
                    var parameterName = "@guid" + i;
                    // A null element is sent as an empty string.
                    link.AddParameter(parameterName, Guids[i] ?? string.Empty);
                    guidParameters.Add(parameterName);
                }
                return queryString + " WHERE evnSt.GUID in (" + string.Join(",", guidParameters) + ")";
            }
            return queryString;
        }
    }
}
