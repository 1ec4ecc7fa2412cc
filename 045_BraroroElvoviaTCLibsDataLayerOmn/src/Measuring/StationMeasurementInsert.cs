/*
 * Writes one station reading as a row of TM_StationMeasures.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class StationMeasurementInsert :
        CommandBase<StationMeasurementDto>,
        IInsertCommand<StationMeasurementDto>,
        IMeasurementInsert
    {
        public StationMeasurementInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(StationMeasurementDto dto)
        {
            // {0} to {5} take station id, time, vehicles, speed, occupancy and accuracy in that
            // order, all unquoted. The time text from ToSqlStringLocal must therefore be a
            // complete SQL literal. The column list must stay in the same order as the
            // placeholders.
            return base.GetExecuteQuery(@"INSERT INTO [dbo].[TM_StationMeasures]
               ([MeasurementStationID]
               ,[Timestamp]
               ,[Vehicles]
               ,[Speed]
               ,[Occupancy]
               ,[Accuracy])
            VALUES
                ({0}
                ,{1}
                ,{2}
                ,{3}
                ,{4}
                ,{5})",
            dto.MeasurementStationID,
            dto.Timestamp.ToSqlStringLocal(),
            dto.Vehicles,
            dto.Speed,
            dto.Occupancy,
            dto.Accuracy);
        }
    }
}
