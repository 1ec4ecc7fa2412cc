/*
 * Fetches the parameter key and value pairs for a set of templates from
 * dbo.NM_GetTemplateParameters. TemplateIds is sent as a table-valued parameter with one value
 * column. It must be set before execution; an empty set sends an empty table.
 */
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    interface ITemplateParametersQuery : IQuery<TemplateParameterDto>
    {
        HashSet<int> TemplateIds { get; set; }
    }

    class TemplateParametersQuery : QueryBase<TemplateParameterDto>, ITemplateParametersQuery
    {
        public TemplateParametersQuery(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public HashSet<int> TemplateIds { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;

            // Each id becomes one row, so a set of {4, 9} gives two rows. Because TemplateIds is a
            // HashSet, no id is sent twice.
            var dt = new DataTable();
            dt.Columns.Add("value");
            foreach (var id in TemplateIds)
            {
                dt.Rows.Add(id);
            }

            link.AddParameter("@templateIds", dt, ParameterDirection.Input, SqlDbType.Structured);

            return "dbo.NM_GetTemplateParameters";
        }

    }
}
