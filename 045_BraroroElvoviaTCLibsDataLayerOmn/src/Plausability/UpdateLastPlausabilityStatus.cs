/*
 * Writes a detector's last plausibility status and its update time through a stored procedure in
 * the Omnia database. Unlike the query classes, it sets the stored-procedure command type on each
 * execution rather than in the constructor. Every value comes from the DTO passed to
 * GetExecuteQuery.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Plausability;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    public class UpdateLastPlausabilityStatus : CommandBase<UpdateLastPlausabilityStatusDto>, IUpdateCommand<UpdateLastPlausabilityStatusDto>
    {
        public UpdateLastPlausabilityStatus(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }
        protected override string GetExecuteQuery(UpdateLastPlausabilityStatusDto dto)
        {
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@detectorID", dto.DetectorID, SqlDbType.Int);
            link.AddParameter("@lastPlausabilityStatus", dto.LastPlausabilityStatus, SqlDbType.Int);
            link.AddParameter("@lastPlausabilityStatusLastUpdate", dto.LastPlausabilityStatusLastUpdate, SqlDbType.DateTime);
            return "dbo.PLS_UpdateLastPlausabilityStatus";
        }
    }
}
