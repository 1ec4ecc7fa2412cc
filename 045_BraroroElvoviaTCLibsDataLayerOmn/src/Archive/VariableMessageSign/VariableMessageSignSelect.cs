/*
 * Builds the sign SELECT from the shared base select for DeviceType.VariableMessageSign, passing
 * it Id and Guid. It fills the field placeholder with panel, timeout and validation columns plus
 * the map label columns.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.VariableMessageSign
{
    public class VariableMessageSignSelect : QueryBase<VariableMessageSignDto>, IDeviceSelect<VariableMessageSignDto>
    {
        public VariableMessageSignSelect(ISqlServerLink link, IMapperResolver mapper)
                    : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public int Id { get; set; }
        public string Guid { get; set; }

        protected override string GetExecuteQuery()
        {
            // The added list starts with a comma and uses the aliases D and UI, so the base query
            // must define both. MapLabelColor is read here but is written by neither the insert
            // nor the update.
            return QueryExtensions.GetBaseSelectQuery(DeviceType.VariableMessageSign, Id, Guid)
                .Replace("***Device fields***", @"                            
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
