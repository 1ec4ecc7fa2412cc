/*
 * Fetches a detector's plausibility status record from the Omnia database through a stored
 * procedure keyed by DetectorID, which must be set before the query runs. The ID is passed as an
 * explicitly input-direction Int parameter.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Plausability;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    public class GetZeroCountForDetector : QueryBase<DetectorPlausabilityStatus>
    {
        public int DetectorID { get; set; }

        public GetZeroCountForDetector(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
            this.link.CommandType = CommandType.StoredProcedure;
        }

        protected override string GetExecuteQuery()
        {
            link.AddParameter("@detectorID", DetectorID, System.Data.ParameterDirection.Input, SqlDbType.Int);
            return "dbo.PLS_GetZeroCountForDetector";
        }
    }
}
