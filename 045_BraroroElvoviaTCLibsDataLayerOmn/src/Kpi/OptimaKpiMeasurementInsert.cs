/*
 * Builds the SQL text that stores one KPI measurement in the Omnia database, with every value
 * written into the statement rather than passed as a parameter.
 */
using System.Globalization;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi;

public class OptimaKpiMeasurementInsert
    : CommandBase<OptimaKpiMeasurementDto>,
        IOptimaKpiMeasurementInsert
{
    public OptimaKpiMeasurementInsert(ISqlServerLink link)
        : base(link)
    {
        this.link.Database = "Omnia";
    }

    protected override string GetExecuteQuery(OptimaKpiMeasurementDto dto)
    {
        // Single quotes are doubled so that an id such as ab'c becomes ab''c and stays inside its
        // SQL string literal.
        var externalId = dto.KpiExternalId?.Replace("'", "''");

        // The IF EXISTS guard inserts a row only when Kpis has this ExternalId, and the first
        // match supplies KpiID. An unknown id inserts nothing and raises no error. The invariant
        // culture writes 3.5 as 3.5 rather than 3,5, which would split into two VALUES items.
        return base.GetExecuteQuery(
            $@"
                    IF EXISTS( select top(1) KpiID from dbo.Kpis where ExternalId = '{externalId}')
                    BEGIN
                    INSERT INTO [dbo].[TM_KpiMeasurements]
                       ([KpiID]
                       ,[SimulationID]
                       ,[KpiMeasurementID]
                       ,[MeasureTime]
                       ,[Measure]
                       ,[InsertDateTime]
                       ,[LastUpdate])
                    VALUES (
                        (select top(1) KpiID from dbo.Kpis where ExternalId = '{externalId}'),
                        {dto.SimulationID},
                        {dto.KpiMeasurementId},
                        {dto.MeasureTime.ToSqlStringLocal()},
                        {dto.Value.ToString(CultureInfo.InvariantCulture)},
                        getdate(),
                        getdate()
                    )
                    END
                    "
        );
    }
}
