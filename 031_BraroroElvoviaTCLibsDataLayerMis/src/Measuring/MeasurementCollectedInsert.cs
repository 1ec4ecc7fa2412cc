/*
 * CommandBase calls GetExecuteQuery with one MeasurementCollectedDto. The override loads the DTO's
 * four values onto the link as parameters, then returns the name of the stored procedure to run in
 * Mistic.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Writes one collected value through its stored procedure.
    /// </summary>
    public class MeasurementCollectedInsert : CommandBase<MeasurementCollectedDto>
    {
        public MeasurementCollectedInsert(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery(MeasurementCollectedDto dto)
        {
            // Setting this on every call makes the returned name run as a stored procedure rather
            // than as SQL text.
            link.CommandType = CommandType.StoredProcedure;
            // The parameter names must match the procedure's own. SqlDbType.Float on @value is SQL
            // Server's 8-byte float, which matches the double Value.
            link.AddParameter("@idAsset", dto.Id_Asset, SqlDbType.Int);
            link.AddParameter("@measureDateTime", dto.MeasureDateTime, SqlDbType.DateTime);
            link.AddParameter("@type", dto.Type, SqlDbType.VarChar);
            link.AddParameter("@value", dto.Value, SqlDbType.Float);

            return "[dbo].[Measurement_SetCollected]";
        }
    }
}
