/*
 * Names the Omnia procedure that returns traffic light controller statuses with plan information
 * as DataLakeDiagnosticControllerStatusDto rows, and adds no parameters.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class SelectTrafficLightControllerWithPlanInfo : QueryBase<DataLakeDiagnosticControllerStatusDto>
    {
        public SelectTrafficLightControllerWithPlanInfo(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Omnia";
            // Set once here instead of in GetExecuteQuery, so it holds only as long as nothing
            // else changes the link's CommandType.
            link.CommandType = CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery()
        {
            return "[dbo].[DiagnosticStatus_SelectTrafficLightControllerWithPlanInfo]";
        }
    }
}
