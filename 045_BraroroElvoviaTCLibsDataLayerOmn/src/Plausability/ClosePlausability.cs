/*
 * Closes a plausability record in the Omnia database by calling a stored procedure with the
 * detector ID and reason ID taken from the DTO.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    public class ClosePlausability : CommandBase<PlausabilityDataDto>, IDeleteCommand<PlausabilityDataDto>
    {
        public ClosePlausability(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(PlausabilityDataDto dto)
        {
            this.link.CommandType = CommandType.StoredProcedure;
            this.link.AddParameter("@detectorID", dto.DetectorID, SqlDbType.Int);
            // ReasonID is a nullable int, so this call can hand AddParameter a null reason.
            this.link.AddParameter("@reasonID", dto.ReasonID, SqlDbType.Int);

            return "dbo.PLS_ClosePlausability";
        }
    }
}
