/*
 * Reads KPIs that have an external id, optionally narrowed to a set of GUIDs.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class KpiSelect : QueryBase<KpiDto>, IKpiSelect {
        public KpiSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper) {
            this.link.Database = "Omnia";
        }

        public string[] Guids { get; set; }

        protected override string GetExecuteQuery() {
            // ToString on an array never returns null, so this test only checks whether Guids is
            // null. Guids {"a","b"} adds AND GUID IN ('a','b'), with each value quote-escaped.
            return @"SELECT [GUID], [Description], [ExternalId]
              FROM [dbo].[Kpis]
              WHERE ExternalId IS NOT NULL" +
                (Guids?.ToString() == null ? string.Empty :
                    $@" AND GUID IN ({string.Join(",", Guids.Select(g => $"'{g?.Replace("'", "''")}'").ToArray())})");
        }

    }
}
