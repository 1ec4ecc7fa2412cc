/*
 * Calls dbo.PLS_SetPlausability on the Omnia database with the detector id and the reason id of a
 * PlausabilityDataDto, both bound as Int.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Plausability;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    /// <summary>
    /// Set plausability
    /// </summary>
    public class SetPlausability : CommandBase<PlausabilityDataDto>, IUpdateCommand<PlausabilityDataDto>
    {
        public SetPlausability(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(PlausabilityDataDto dto)
        {
            // The parameters are added to the link on each call, and then the procedure name is
            // returned as the command text.
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@detectorID", dto.DetectorID, SqlDbType.Int);
            link.AddParameter("@reasonID", dto.ReasonID, SqlDbType.Int);
            return "dbo.PLS_SetPlausability";
        }
    }
}
