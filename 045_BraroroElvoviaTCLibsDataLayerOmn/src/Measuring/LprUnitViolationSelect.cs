/*
 * Reads the violations recorded by one plate recognition unit between From and To, inclusive at
 * both ends. Both bounds are formatted with ToSqlStringLocal. The columns are aliased to the
 * LprUnitViolationDto property names: ContextSnapshot becomes PlateCtxImg and PlateSnapshot
 * becomes PlateImg. ViolationTypeId is returned as the constant 1, not read from the table.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class LprUnitViolationSelect : MeasurementSelectBase<LprUnitViolationDto>
    {
        public LprUnitViolationSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
        }

        /// <summary>
        /// Request query
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery() => base.GetExecuteQuery(
            @"SELECT 
                V.LprUnitId
                ,V.ViolationDatetime
                ,1 as ViolationTypeId
                ,V.ContextSnapshot as PlateCtxImg
                ,V.PlateSnapshot as PlateImg
                ,V.PlateTag
            FROM [dbo].[Violations] V
            WHERE
                V.LprUnitId = {0} AND
                V.ViolationDatetime >= {1} AND
                V.ViolationDatetime <= {2}", Id, From.ToSqlStringLocal(), To.ToSqlStringLocal());
    }
}
