/*
 * Reads open scheduled HTOver requests from the Omnia database through a parameterless stored
 * procedure and returns them as DTOs holding the request JSON. It also serves as
 * IOpenScheduledHTOverRequestsSelect. The command type is set each time GetExecuteQuery runs.
 */
using System.Diagnostics.CodeAnalysis;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    [SuppressMessage("Critical Code Smell", "S3255:\"?.ToString()\" calls should not be redundant", Justification = "<Pending>")]
    public class OpenScheduledHTOverRequestsSelect : QueryBase<OpenScheduledHTOverRequestDto>, IOpenScheduledHTOverRequestsSelect
    {
        public OpenScheduledHTOverRequestsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            link.CommandType = System.Data.CommandType.StoredProcedure;
            return "dbo.WM_GetOpenScheduledHTOverRequests";
        }
    }
}
