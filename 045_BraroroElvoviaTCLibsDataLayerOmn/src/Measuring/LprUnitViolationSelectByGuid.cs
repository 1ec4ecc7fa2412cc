/*
 * Builds the SQL Server query that reads recent violations for one LPR unit, matched by its GUID,
 * and returns them as LprUnitViolationDto through the measurement-select base.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class LprUnitViolationSelectByGuid : MeasurementSelectBase<LprUnitViolationDto>
    {
        public LprUnitViolationSelectByGuid(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
        }

        /// <summary>
        /// Request query
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery()
        {
            // Both parameters are added to the shared link before the query text is handed to the
            // base method.
            link.AddParameter("@guid", Guid, SqlDbType.NVarChar, 50);
            link.AddParameter("@intervalMinutes", IntervalMinutes, SqlDbType.Int);
            // Every row reports ViolationTypeId 1. With IntervalMinutes 15, only violations from
            // the last 15 minutes by the database server's clock are returned.
            return base.GetExecuteQuery(
            @"SELECT 
                V.LprUnitId
                ,V.ViolationDatetime
                ,1 as ViolationTypeId
                ,V.ContextSnapshot as PlateCtxImg
                ,V.PlateSnapshot as PlateImg
                ,V.PlateTag
            FROM [dbo].[Violations] V
            JOIN [dbo].[LprUnits] LU on V.LprUnitId = LU.LprUnitID
            WHERE
                LU.[GUID] = @guid AND
                V.ViolationDatetime >= DATEADD(minute, -@intervalMinutes, GETDATE())");
        }
    }
}
