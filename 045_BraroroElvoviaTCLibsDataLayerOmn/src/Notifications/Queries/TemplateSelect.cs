/*
 * Selects notification templates through dbo.NM_TemplateSelect, optionally filtered by situation
 * type, sub-situation type and a set of template ids. Each filter is sent as a parameter, and null
 * ids become DBNull. TemplateIds both sets a flag and fills a table-valued parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    interface ITemplateSelect : INotificationSelect
    {
        int? SituationTypeId { get; set; }
        int? SubSituationTypeId { get; set; }
        HashSet<int> TemplateIds { get; set; }
    }

    public class TemplateSelect : NotificationSelectBase<TemplateDto>, ITemplateSelect
    {
        public TemplateSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public int? SituationTypeId { get; set; }
        public int? SubSituationTypeId { get; set; }
        public HashSet<int> TemplateIds { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;

            link.AddParameter("situationTypeId", SituationTypeId ?? (object)DBNull.Value);
            link.AddParameter("subSituationTypeId", SubSituationTypeId ?? (object)DBNull.Value);
            // A null TemplateIds sends flag 0 with an empty table, while any set, even an empty
            // one, sends flag 1. For example, {2, 5} gives flag 1 and a two-row table.
            link.AddParameter("useTemplateIdsFilter", TemplateIds != null ? 1 : 0);
            var dt = new DataTable();
            dt.Columns.Add("value");
            // The empty fallback keeps the loop from throwing when TemplateIds is null.
            foreach (var id in TemplateIds ?? new HashSet<int>())
            {
                dt.Rows.Add(id);
            }
            link.AddParameter("@templateIds", dt, ParameterDirection.Input, SqlDbType.Structured);

            return $@"dbo.NM_TemplateSelect";
        }
    }
}
