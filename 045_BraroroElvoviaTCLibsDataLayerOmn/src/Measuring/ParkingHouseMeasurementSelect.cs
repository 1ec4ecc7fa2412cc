/*
 * Reads one parking house's measurements between two times, naming each by its measurement type.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class ParkingHouseMeasurementSelect
        : MeasurementSelectBase<ParkingHouseMeasurementDto>
    {
        public ParkingHouseMeasurementSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
        }

        protected override string GetExecuteQuery()
        {
            // Id, From and To come from the base class and fill {0} to {2}; both time bounds are
            // inclusive. The LEFT JOIN keeps measurements whose id has no ParkingHouseMeasurements
            // row and returns Type as NULL for them. E.[Name] is aliased [Type] to match the DTO
            // property.
            return base.GetExecuteQuery(@"SELECT 
                 M.[ParkingHouseID]
                ,M.[MeasureTime]
                ,E.[Name] [Type]
                ,M.[Measure] 
            FROM [dbo].[TM_ParkingHouseMeasurements] M
            LEFT JOIN [dbo].[ParkingHouseMeasurements] E
                ON M.[ParkingHouseMeasurementID] = E.[ParkingHouseMeasurementID]
            WHERE 
                M.[ParkingHouseID] = {0} AND
                M.[MeasureTime] >= {1} AND
                M.[MeasureTime] <= {2}",
           this.Id,
           this.From,
           this.To);
        }
    }
}
