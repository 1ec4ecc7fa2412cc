/*
 * Reads the detector measurements for one detector id whose Timestamp lies between From and To.
 * Both bounds are inclusive. Id, From and To come from MeasurementSelectBase.
 */
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    /// <summary>
    /// The selected column names are the same as the DetectorMeasurementDto property names.
    /// </summary>
    public class DetectorMeasurementSelect : MeasurementSelectBase<DetectorMeasurementDto>
    {
        public DetectorMeasurementSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
        }

        /// <summary>
        /// Request query
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery() => base.GetExecuteQuery(
            @"SELECT 
                [DetectorID]
               ,[Timestamp]
               ,[Vehicles]
               ,[Speed]
               ,[Occupancy]
               ,[Accuracy] 
            FROM [dbo].[TM_DetectorMeasures] 
            WHERE
                [DetectorID] = {0} AND
                [Timestamp] >= {1} AND
                [Timestamp] <= {2}", Id, From, To);
    }
}
