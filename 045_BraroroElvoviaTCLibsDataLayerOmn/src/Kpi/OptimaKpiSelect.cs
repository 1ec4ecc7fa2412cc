/*
 * Reads the KPIs that have an external id from Omnia, optionally narrowed to a list of GUIDs.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi;

using System.Linq;

using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

public class OptimaKpiSelect : QueryBase<OptimaKpiDto>, IOptimaKpiSelect
{
    private const string queryString = @"SELECT [GUID], [Description], [ExternalId]
              FROM [dbo].[Kpis]
              WHERE ExternalId IS NOT NULL";

    public OptimaKpiSelect(ISqlServerLink link, IMapperResolver mapper)
        : base(link, mapper)
    {
        this.link.Database = "Omnia";
    }

    public string[]? Guids { get; set; }

    protected override string GetExecuteQuery()
    {
        // When Guids is set, each GUID is quoted and its inner quotes are doubled, so {a, b'c}
        // yields GUID IN ('a','b''c'). When Guids is null, the unfiltered constant is used.
        if (Guids != null)
        {
            return @"SELECT [GUID], [Description], [ExternalId]
              FROM [dbo].[Kpis]
              WHERE ExternalId IS NOT NULL AND GUID IN (" + string.Join(",", Guids.Select(g => "'" + g?.Replace("'", "''") + "'").ToArray()) +")";
        }
        return queryString;
    }
}
