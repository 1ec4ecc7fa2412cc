/*
 * Inserts one parking-house measurement into TM_ParkingHouseMeasurements, resolving the
 * measurement id from the measurement name held in Type.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class ParkingHouseMeasurementInsert :
        CommandBase<ParkingHouseMeasurementDto>,
        IInsertCommand<ParkingHouseMeasurementDto>,
        IMeasurementInsert
    {
        public ParkingHouseMeasurementInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(ParkingHouseMeasurementDto dto)
        {
            // INSERT ... SELECT takes ParkingHouseMeasurementID from the ParkingHouseMeasurements
            // row whose NAME equals Type. An unknown name inserts nothing, and several rows with
            // that name insert one row each. Type fills {2} even though it is third in the
            // argument list, and its quotes are doubled. A missing Measure becomes the literal
            // NULL; a present value is written unquoted.
            return base.GetExecuteQuery(@"INSERT INTO [dbo].[TM_ParkingHouseMeasurements]
               ([ParkingHouseID]
               ,[MeasureTime]
               ,[ParkingHouseMeasurementID]
               ,[Measure])
            SELECT
                {0}
                ,{1}
                ,[ParkingHouseMeasurementID]
                ,{3}
            FROM [dbo].[ParkingHouseMeasurements]
            WHERE [NAME] = '{2}'",
            dto.ParkingHouseID,
            dto.MeasureTime.ToSqlStringLocal(),
            dto.Type?.Replace("'", "''"),
            (object)dto.Measure ?? "NULL");
        }
    }
}
