/*
 * Writes one classified detector measurement into CD_DetectorMeasures on the "Omnia" database. The
 * class id is not passed in; it is read from CD_Classes, matching on the dto's UId. Single quotes
 * in UId are doubled before it is placed inside the literal. If no class has that GUID, the SELECT
 * yields no row and nothing is inserted.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class DetectorMeasurementClassifiedInsert : CommandBase<DetectorMeasurementClassifiedDto>, IInsertCommand<DetectorMeasurementClassifiedDto>, IMeasurementInsert
    {
        /// <summary>
        /// Points the shared link at the "Omnia" database when the command is built, so the insert
        /// runs there.
        /// </summary>
        public DetectorMeasurementClassifiedInsert(ISqlServerLink link) : base(link) =>
            this.link.Database = "Omnia";

        /// <summary>
        /// Request query
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        protected override string GetExecuteQuery(DetectorMeasurementClassifiedDto dto) => base.GetExecuteQuery(
            @"INSERT INTO [dbo].[CD_DetectorMeasures]
               ([DetectorID]
               ,[ClassID]
               ,[Timestamp]
               ,[Counts]
               ,[Speed]
               ,[Length]
               ,[Weight])
            SELECT
                 {0}
                ,[ClassID]
                ,{2}
                ,{3}
                ,{4}
                ,{5}
                ,{6}
            FROM [dbo].[CD_Classes] 
            WHERE [GUID] = '{1}'", dto.DetectorID, dto.UId?.Replace("'", "''"), dto.Timestamp.ToSqlStringLocal(), dto.Counts, dto.Speed, dto.Length, dto.Weight);
    }
}
