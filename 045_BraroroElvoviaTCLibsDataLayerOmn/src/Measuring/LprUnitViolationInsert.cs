using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    /// <summary>
    /// Inside one transaction, it inserts a Violations row. It then inserts a TM_Violations row for
    /// that row's new identity, got through SCOPE_IDENTITY, with status 1. Both rows use the
    /// server's GETDATE() as their insert time.
    /// </summary>
    public class LprUnitViolationInsert : CommandBase<LprUnitViolationDto>, IInsertCommand<LprUnitViolationDto>, IMeasurementInsert
    {
        /// <summary>
        /// Each image is written as a hex binary literal. For example, the bytes {0x1A, 0x2B}
        /// become "1A-2B" through BitConverter and then "0x1A2B". Both image arrays must be
        /// non-null, because BitConverter.ToString throws on null. A null PlateTag is formatted by
        /// string.Format as '', an empty string.
        /// </summary>
        public LprUnitViolationInsert(ISqlServerLink link) : base(link) =>
            this.link.Database = "Omnia";

        /// <summary>
        /// Request query
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        protected override string GetExecuteQuery(LprUnitViolationDto dto) => base.GetExecuteQuery(
            string.Format(@"BEGIN TRANSACTION;
            INSERT INTO [dbo].[Violations]
                   ([LprUnitId]
                   ,[PlateTag]
                   ,[PlateSnapshot]
                   ,[ContextSnapshot]
                   ,[ViolationTypeId]
                   ,[InsertDatetime]
                   ,[ViolationDatetime])
             VALUES
                   ({0}
                   ,'{1}'
                   ,{2}
                   ,{3}
                   ,1
                   ,GETDATE()
                   ,{4})
            
            INSERT INTO [dbo].[TM_Violations]
                ([ViolationId]
                ,[ViolationStatusId]
                ,[InsertDatetime])
                VALUES
            (SCOPE_IDENTITY()
            ,1
            ,GETDATE())

            COMMIT;", dto.LprUnitId, dto.PlateTag?.Replace("'", "''"), "0x" + BitConverter.ToString(dto.PlateImg).Replace("-", ""), "0x" + BitConverter.ToString(dto.PlateCtxImg).Replace("-", ""), dto.ViolationDatetime.ToSqlStringLocal()));
    }
}
