/*
 * Looks up the type name of the KPI with a given external id by joining KPIs to their types.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class KpiTypeSelect : QueryBase<KpiTypeDto>, IKpiTypeSelect {
        public KpiTypeSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper) {
            this.link.Database = "Omnia";
        }

        public string ExternalId { get; set; }

        protected override string GetExecuteQuery() {
            // When ExternalId is null no WHERE clause is added, so TOP(1) returns the type of
            // whichever joined row comes first.
            return @"SELECT TOP(1) kt.[Name]
              FROM [dbo].[Kpis] k  
              INNER JOIN [dbo].[KpiTypes] kt ON kt.KpiTypeID = k.KpiTypeID
                " +
                (ExternalId != null ? $@"WHERE k.ExternalId = '{ExternalId.Replace("'", "''")}'" : string.Empty);
        }

    }
}
