/*
 * Reads the newest measurement of a named type for one parking house, with the id and the type
 * written into SQL text.
 */
using System;

using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring;

public class ParkingHouseMeasurementSelectById : MeasurementSelectBase<ParkingHouseMeasurementDto>
{
    public ParkingHouseMeasurementSelectById(ISqlServerLink link, IMapperResolver mapper)
        : base(link, mapper) { }

    protected override string GetExecuteQuery()
    {
        // Quotes in the type text are doubled, so a value such as a'b is sent as 'a''b'.
        var type = Convert.ToString(this.Type)?.Replace("'", "''");

        // TOP (1) with MeasureTime DESC keeps only the latest row, and no match yields no row. The
        // WHERE filter on E.[Name] removes unmatched left-join rows.
        return base.GetExecuteQuery(
            @$"SELECT TOP (1) 
                     M.[ParkingHouseID]
                    ,M.[MeasureTime]
                    ,E.[Name] [Type]
                    ,M.[Measure] 
                FROM [dbo].[TM_ParkingHouseMeasurements] M
                LEFT JOIN [dbo].[ParkingHouseMeasurements] E
                    ON M.[ParkingHouseMeasurementID] = E.[ParkingHouseMeasurementID]
                WHERE 
                    M.[ParkingHouseID] = {this.Id} AND
	                E.[Name] = '{type}'
                ORDER BY M.[MeasureTime] DESC"
        );
    }
}
