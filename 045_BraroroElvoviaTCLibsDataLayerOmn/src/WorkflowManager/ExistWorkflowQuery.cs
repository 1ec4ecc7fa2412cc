/*
 * Checks whether a workflow already exists for a deduplication key by calling a stored procedure
 * on the Omnia database, and maps the rows to ExistWorkflowDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;

    public class ExistWorkflowQuery : QueryBase<ExistWorkflowDto>, IExistWorkflowQuery
    {
        public ExistWorkflowQuery(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public string DeduplicationKey { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // Set DeduplicationKey before running the query; it is forwarded as given, so a null
            // key reaches the link unchanged.
            link.AddParameter("@deduplicationKey", DeduplicationKey);
            return "dbo.WM_SelectExistsWorkflow";
        }
    }
}
