/*
 * Reads one station's readings between two times from TM_StationMeasures.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class StationMeasurementSelect
        : MeasurementSelectBase<StationMeasurementDto>
    {
        public StationMeasurementSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
        }

        protected override string GetExecuteQuery()
        {
            // Id, From and To from the base class fill {0} to {2}. Both time bounds are inclusive,
            // and the selected columns match the StationMeasurementDto properties by name.
            return base.GetExecuteQuery(@"SELECT 
                [MeasurementStationID]
               ,[Timestamp]
               ,[Vehicles]
               ,[Speed]
               ,[Occupancy]
               ,[Accuracy]
            FROM [dbo].[TM_StationMeasures] 
            WHERE 
                [MeasurementStationID] = {0} AND
                [Timestamp] >= {1} AND
                [Timestamp] <= {2}",
           this.Id, this.From, this.To);
        }
    }
}
