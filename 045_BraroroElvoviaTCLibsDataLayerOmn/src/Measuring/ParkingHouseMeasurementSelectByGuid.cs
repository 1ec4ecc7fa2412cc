/*
 * Fetches the newest recent measurement of a given type for the parking house with a given GUID.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class ParkingHouseMeasurementSelectByGuid
        : MeasurementSelectBase<ParkingHouseMeasurementDto>
    {
        public ParkingHouseMeasurementSelectByGuid(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
        }

        protected override string GetExecuteQuery()
        {
            // TOP (1) with ORDER BY MeasureTime DESC keeps only the latest row. The window is
            // measured back from server time: with IntervalMinutes 15, only rows from the last 15
            // minutes qualify, so an older reading yields no row. Filtering on E.[Name] drops rows
            // with no name match, so the LEFT JOIN acts as an inner join here. Guid and Type have
            // their quotes doubled.
            return base.GetExecuteQuery(@"SELECT TOP (1) 
                M.[ParkingHouseID]
                ,M.[MeasureTime]
                ,E.[Name] [Type]
                ,M.[Measure] 
            FROM [dbo].[TM_ParkingHouseMeasurements] M
            JOIN [dbo].[ParkingHouses] PH on M.ParkingHouseID = PH.ParkingHouseID
            LEFT JOIN [dbo].[ParkingHouseMeasurements] E ON M.[ParkingHouseMeasurementID] = E.[ParkingHouseMeasurementID]
            WHERE 
                PH.[GUID] = '{0}'
                AND E.[Name] = '{1}'
                AND M.[MeasureTime] >= DATEADD(minute, -{2}, GETDATE())
            ORDER BY M.[MeasureTime] DESC",
            Convert.ToString(this.Guid)?.Replace("'", "''"),
            Convert.ToString(this.Type)?.Replace("'", "''"),
            this.IntervalMinutes);
        }
    }
}
