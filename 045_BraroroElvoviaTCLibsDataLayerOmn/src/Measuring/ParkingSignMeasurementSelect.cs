/*
 * Reads one parking sign's readings within a time range.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class ParkingSignMeasurementSelect :
        MeasurementSelectBase<ParkingSignMeasurementDto>
    {
        public ParkingSignMeasurementSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // Sets the database on the link before any query is built.
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // Id, From and To from the base class fill {0} to {2}. Both bounds are inclusive, so a
            // reading stamped exactly at To is returned.
            return base.GetExecuteQuery(@"SELECT
                [ParkingSignID]
               ,[MeasureTime]
               ,[ParkingSignRowID]
               ,[ParkingSignColumnID]
               ,[ParkingSignMessage] 
            FROM [dbo].[TM_ParkingSignMeasures]
            WHERE 
                [ParkingSignID] = {0} AND
                [MeasureTime] >= {1} AND
                [MeasureTime] <= {2}",
            this.Id,
            this.From,
            this.To);
        }
    }
}
