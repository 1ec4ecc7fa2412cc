/*
 * Lists every stored reading of the parking sign with a given GUID, newest first.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class ParkingSignMeasurementSelectByGuid : MeasurementSelectBase<ParkingSignMeasurementDto>
    {
        public ParkingSignMeasurementSelectByGuid(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // The sign is found by joining on its GUID, whose quotes are doubled. There is no TOP
            // and no time window, so all of the sign's readings come back with the latest at the
            // top.
            return base.GetExecuteQuery(@"SELECT
                M.[ParkingSignID]
                ,M.[MeasureTime]
                ,M.[ParkingSignRowID]
                ,M.[ParkingSignColumnID]
                ,M.[ParkingSignMessage] 
	            --,M.[Measure] 
	            --,E.[Name] [Type]
            FROM [dbo].[TM_ParkingSignMeasures] M
            JOIN [dbo].[Parkingsigns] PS on M.ParkingSignID = PS.ParkingSignID
            --LEFT JOIN [dbo].[ParkingHouseMeasurements] E ON M.[ParkingHouseMeasurementID] = E.[ParkingHouseMeasurementID]
            WHERE 
                PS.[GUID] = '{0}'
	            --AND E.[Name] = '{1}'
            ORDER BY M.[MeasureTime] DESC",
            Convert.ToString(this.Guid)?.Replace("'", "''"),
            Convert.ToString(this.Type)?.Replace("'", "''"));
        }
    }
}
