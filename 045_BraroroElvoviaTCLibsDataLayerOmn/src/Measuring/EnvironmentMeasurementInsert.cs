/*
 * Writes one environment reading into TM_EnvironmentMeasurements on the "Omnia" database. The
 * reading's EnvironmentMeasurementID is looked up by matching the dto's Type against NAME in
 * EnvironmentMeasurements. If the name matches no row, nothing is inserted. Single quotes in Type
 * are doubled. A null Measure is written as the SQL literal NULL. The placeholder {2} sits only in
 * the WHERE clause, which is why the selected columns skip from {1} to {3}.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class EnvironmentMeasurementInsert : CommandBase<EnvironmentMeasurementDto>, IInsertCommand<EnvironmentMeasurementDto>, IMeasurementInsert
    {
        public EnvironmentMeasurementInsert(ISqlServerLink link) : base(link) =>
            this.link.Database = "Omnia";

        /// <summary>
        /// Request query
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        protected override string GetExecuteQuery(EnvironmentMeasurementDto dto) => base.GetExecuteQuery(
            @"INSERT INTO [dbo].[TM_EnvironmentMeasurements]
                ([EnvironmentSensorID]
                ,[MeasureTime]
                ,[EnvironmentMeasurementID]
                ,[Measure])
            SELECT
                {0}
                ,{1}
                ,[EnvironmentMeasurementID]
                ,{3}
            FROM [dbo].[EnvironmentMeasurements]
            WHERE 
                [NAME] = '{2}'", dto.EnvironmentSensorID, dto.MeasureTime.ToSqlStringLocal(), dto.Type?.Replace("'", "''"), (object)dto.Measure ?? "NULL");
    }
}
