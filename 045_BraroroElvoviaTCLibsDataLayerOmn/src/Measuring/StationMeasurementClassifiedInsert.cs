/*
 * Inserts one classified station measurement into CD_StationMeasures, resolving the class id from
 * the class GUID carried in UId.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class StationMeasurementClassifiedInsert :
        CommandBase<StationMeasurementClassifiedDto>,
        IInsertCommand<StationMeasurementClassifiedDto>,
        IMeasurementInsert
    {
        public StationMeasurementClassifiedInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(StationMeasurementClassifiedDto dto)
        {
            // INSERT ... SELECT takes ClassID from the CD_Classes row whose GUID equals UId, so a
            // GUID with no class inserts nothing. UId fills {1} inside the WHERE clause, with its
            // quotes doubled. The other arguments fill {0} and {2} to {7} in order, the time
            // coming from ToSqlStringLocal.
            return base.GetExecuteQuery(@"INSERT INTO [dbo].[CD_StationMeasures]
               ([MeasurementStationID]
               ,[ClassID]
               ,[Timestamp]
               ,[Counts]
               ,[Speed]
               ,[Accuracy]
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
                ,{7}
            FROM [dbo].[CD_Classes] 
            WHERE [GUID] = '{1}'",
            dto.MeasurementStationID,
            dto.UId?.Replace("'", "''"),
            dto.Timestamp.ToSqlStringLocal(),
            dto.Counts,
            dto.Speed,
            dto.Accuracy,
            dto.Length,
            dto.Weight);
        }
    }
}
