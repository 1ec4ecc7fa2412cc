/*
 * Writes one detector measurement into TM_DetectorMeasures on the "Omnia" database as a single-row
 * VALUES insert. The placeholders {0} to {5} follow the argument order. The timestamp is formatted
 * with ToSqlStringLocal.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class DetectorMeasurementInsert : CommandBase<DetectorMeasurementDto>, IInsertCommand<DetectorMeasurementDto>, IMeasurementInsert
    {
        public DetectorMeasurementInsert(ISqlServerLink link) : base(link) =>
            this.link.Database = "Omnia";

        /// <summary>
        /// Request query
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        protected override string GetExecuteQuery(DetectorMeasurementDto dto) => base.GetExecuteQuery(
            @"INSERT INTO[dbo].[TM_DetectorMeasures]
               ([DetectorID]
               ,[Timestamp]
               ,[Vehicles]
               ,[Speed]
               ,[Occupancy]
               ,[Accuracy])
            VALUES
                ({0}
                ,{1}
                ,{2}
                ,{3}
                ,{4}
                ,{5})", dto.DetectorID, dto.Timestamp.ToSqlStringLocal(), dto.Vehicles, dto.Speed, dto.Occupancy, dto.Accuracy);
    }
}
