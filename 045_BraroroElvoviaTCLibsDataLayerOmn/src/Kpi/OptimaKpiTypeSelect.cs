/*
 * Looks up a single KPI type name in the Omnia database. It joins Kpis to KpiTypes and takes the
 * first row. Setting ExternalId before Execute narrows the search to the KPI with that id. Because
 * of the inner join, KPIs without a matching type are never returned.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi
{
    public class OptimaKpiTypeSelect : DataAccess.QueryBase<OptimaKpiTypeDto>, IOptimaKpiTypeSelect
    {
        private const string queryString = @"SELECT TOP(1) kt.[Name]
              FROM [dbo].[Kpis] k  
              INNER JOIN [dbo].[KpiTypes] kt on kt.KpiTypeID = k.KpiTypeID";
        public OptimaKpiTypeSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public string ExternalId { get; set; }
        protected override string GetExecuteQuery()
        {
            // Only null skips the filter. With a null id the query returns the type of whichever
            // KPI the server yields first, and an empty string still filters on an empty
            // ExternalId.
            if (ExternalId != null)
            {
                link.AddParameter("@ExternalId", ExternalId, SqlDbType.NVarChar);
                return queryString +
                       " WHERE k.ExternalId = @ExternalId";
            }
            return queryString;
        }
    }
}
