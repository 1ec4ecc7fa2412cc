/*
 * Calls dbo.PLS_SavePlausStatusAndCloseOpenPlaus on the Omnia database with values from a
 * PlausabilityCheckStatusDto. It binds the detector id as Int and the zero-measure flag as Bit,
 * and PlausabilityProvider uses it to save a check status.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Plausability;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    /// <summary>
    /// Set SavePlausabilityStatusAndCloseOpenPlaus
    /// </summary>
    public class SavePlausabilityStatus : CommandBase<PlausabilityCheckStatusDto>, IUpdateCommand<PlausabilityCheckStatusDto>
    {
        public SavePlausabilityStatus(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(PlausabilityCheckStatusDto dto)
        {
            // StoredProcedure makes the returned name run as a procedure call with the two
            // parameters bound just below.
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@detectorID", dto.DetectorID, SqlDbType.Int);
            link.AddParameter("@isZeroMeasure", dto.IsZeroMeasure, SqlDbType.Bit);
            return "dbo.PLS_SavePlausStatusAndCloseOpenPlaus";
        }
    }
}
