/*
 * Returns the newest recent value of one named quantity for the station with a given GUID.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class StationMeasurementSelectByGuid
        : MeasurementSelectBase<StationMeasurementSingleDto>
    {
        public StationMeasurementSelectByGuid(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
        }

        protected override string GetExecuteQuery()
        {
            // Type, with quotes doubled, is echoed as [Type] and picks the column
            // case-insensitively: speed selects Speed, and any name other than vehicles, speed or
            // occupancy gives a NULL Measure. TOP(1) with descending Timestamp keeps the latest
            // row no older than IntervalMinutes before server time. Timestamp is aliased
            // MeasureTime to match the single-value DTO.
            return base.GetExecuteQuery(@"SELECT TOP(1)
	            M.[MeasurementStationID]
	            ,M.[Timestamp] MeasureTime
	            ,'{1}' [Type]
	            ,(CASE UPPER('{1}')
		            WHEN 'VEHICLES' THEN M.Vehicles
		            WHEN 'SPEED' THEN M.Speed
		            WHEN 'OCCUPANCY' THEN M.Occupancy
	            END) [Measure] 
            FROM [dbo].[TM_StationMeasures] M
            JOIN [dbo].[MeasurementStations] MS on M.MeasurementStationID = MS.MeasurementStationID
            WHERE MS.GUID = '{0}'
                AND M.[Timestamp] >= DATEADD(minute, -{2}, GETDATE())
            ORDER BY M.[Timestamp] DESC",
            Convert.ToString(this.Guid)?.Replace("'", "''"),
            Convert.ToString(this.Type)?.Replace("'", "''"),
            IntervalMinutes);
        }
    }
}
