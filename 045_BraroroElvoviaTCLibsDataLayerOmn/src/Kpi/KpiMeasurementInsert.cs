/*
 * Builds an SQL batch that upserts one KPI measurement value. It looks up the KPI by external id,
 * the simulation by external simulation id and group, and the measurement definition by name. It
 * then merges on measure time, simulation, KPI and measurement, so a repeated call updates the
 * value instead of adding a second row.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Globalization;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Kpi {
    public class KpiMeasurementInsert : CommandBase<KpiMeasurementDto>, IKpiMeasurementInsert {

        public KpiMeasurementInsert(ISqlServerLink link)
            : base(link) {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// The simulation filter becomes IS NULL when SimulationGroupId is null and = 7 when it is
        /// 7, because = NULL matches no row in SQL. A null MeasurementName adds no Name filter, so
        /// the first non-deleted measurement is used.
        /// </summary>
        protected override string GetExecuteQuery(KpiMeasurementDto dto) {
            // Text values are embedded with single quotes doubled, so it's becomes 'it''s'. If no
            // KPI has the external id, the BEGIN block is skipped and nothing is written.
            // MeasureTime is inserted unquoted, so ToSqlStringLocal must yield a complete SQL
            // value. Value uses the invariant culture, so 3.5 is written as 3.5 and never as 3,5.
            return GetExecuteQuery($@"
            DECLARE @KpiId INT = (SELECT TOP(1) KpiID FROM dbo.Kpis WHERE ExternalId = '{dto.ExternalId?.Replace("'", "''")}');

            IF @KpiId IS NOT NULL
            BEGIN
                DECLARE @SimulationId INT;

                SELECT TOP(1) @SimulationId = SimulationID 
                    FROM [dbo].[Simulations] 
                    WHERE [ExternalSimulationID] = {dto.SimulationId}
                        AND SimulationGroupID {(!dto.SimulationGroupId.HasValue ? "IS NULL" : $" = {dto.SimulationGroupId.Value}")}

                DECLARE @now datetime = getdate();
                DECLARE @KpiMeasurementID INT = (SELECT TOP(1) KpiMeasurementID FROM dbo.KpiMeasurements WHERE Deleted = 0 {(dto.MeasurementName == null ? null : $" AND Name = '{dto.MeasurementName.Replace("'", "''")}'")});

                merge [dbo].[TM_KpiMeasurements] as target
                using (
	                select 
	                @KpiId as KpiID, 
	                @SimulationId as SimulationID,
	                @KpiMeasurementID AS KpiMeasurementID,
	                {dto.MeasureTime.ToSqlStringLocal()} AS MeasureTime,
	                {dto.Value.ToString(CultureInfo.InvariantCulture)} AS Measure,
	                @now AS InsertDateTime,
	                @now AS LastUpdate
                )
                as source 
                on target.MeasureTime = source.MeasureTime 
                and target.SimulationId = source.SimulationId 
                and target.KpiID = source.KpiID 
                and target.KpiMeasurementID = source.KpiMeasurementID
                when matched then
                    update set Measure = source.Measure, LastUpdate = @now
                when not matched then
                    insert (KpiID, SimulationID, KpiMeasurementID, MeasureTime, Measure, InsertDateTime, LastUpdate)
                    values (source.KpiID, source.SimulationID, source.KpiMeasurementID, source.MeasureTime, source.Measure, source.InsertDateTime, source.LastUpdate);
            END");
        }
    }
}
