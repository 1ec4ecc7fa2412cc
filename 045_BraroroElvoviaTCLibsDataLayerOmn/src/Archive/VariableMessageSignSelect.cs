/*
 * Select query for variable message signs. The shared base select from Commons, scoped by
 * VariableMessageSignId and the sign device type, has its field placeholder replaced with the sign
 * panel columns and the UI map label columns.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class VariableMessageSignSelect : QueryBase<VariableMessageSignDto>
    {
        /// <summary>
        /// Passed into the base select builder each time the query text is built, so it must be set
        /// before Execute.
        /// </summary>
        public int VariableMessageSignId { get; set; }

        public VariableMessageSignSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // The inserted columns use the D and UI aliases, so the base query text must define
            // both; each column starts with a comma to follow the base field list.
            return Commons.GetBaseSelectQuery(VariableMessageSignId, OmniaDeviceType.VariableMessageSign).Replace("***Device fields***",
                @"                            
                            ,D.[PanelWidth]
                            ,D.[PanelHeight]
                            ,D.[PanelURL]
                            ,D.[CommunicationsTimeout]
                            ,D.[DisabledDiagnosticStatusValidation]
                            ,UI.[MapLabelX]
                            ,UI.[MapLabelY]
                            ,UI.[MapLabelVisibility]
                            ,UI.[MapLabelColor]
                            ");
        }
    }
}
