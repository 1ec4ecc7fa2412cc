/*
 * Fetches the key/value parameters for a set of workflow templates from the Omnia database,
 * passing the ids as a one-column table-valued parameter.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Collections.Generic;
    using System.Data;

    internal class TemplateParametersQuery : QueryBase<TemplateParameterDto>, ITemplateParametersQuery
    {
        public TemplateParametersQuery(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Because this is a set, duplicate ids never reach the table.
        /// </summary>
        public HashSet<int> TemplateIds { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            var tbl = new DataTable();
            tbl.Columns.Add("value");
            // TemplateIds must be set before the query runs, since a null set throws here; an
            // empty set sends an empty table.
            foreach (var id in TemplateIds)
            {
                tbl.Rows.Add(id);
            }
            link.AddParameter("@templateIds", tbl, ParameterDirection.Input, SqlDbType.Structured);
            return "dbo.WM_GetWorkflowTemplateParameters";
        }
    }
}
