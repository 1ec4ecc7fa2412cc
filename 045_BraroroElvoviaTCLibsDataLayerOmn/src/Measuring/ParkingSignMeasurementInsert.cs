/*
 * Writes one parking-sign reading as a row of TM_ParkingSignMeasures.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class ParkingSignMeasurementInsert
        : CommandBase<ParkingSignMeasurementDto>,
        IInsertCommand<ParkingSignMeasurementDto>,
        IMeasurementInsert
    {
        public ParkingSignMeasurementInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingSignMeasurementDto dto)
        {
            // {0} to {4} take the arguments in order. Only the message is wrapped in quotes, with
            // its own quotes doubled: A'B appears as A''B in the SQL text and is stored as A'B.
            // The ids are numbers, and the time from ToSqlStringLocal is placed unquoted, so that
            // text must be a complete SQL literal.
            return base.GetExecuteQuery(@"INSERT INTO [dbo].[TM_ParkingSignMeasures]
               ([ParkingSignID]
               ,[MeasureTime]
               ,[ParkingSignRowID]
               ,[ParkingSignColumnID]
               ,[ParkingSignMessage])            
            VALUES
                ({0}
                ,{1}
                ,{2}
                ,{3}
                ,'{4}')",
            dto.ParkingSignID,
            dto.MeasureTime.ToSqlStringLocal(),
            dto.ParkingSignRowID,
            dto.ParkingSignColumnID,
            dto.ParkingSignMessage?.Replace("'", "''"));
        }
    }
}
