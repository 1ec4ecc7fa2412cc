/*
 * Reads open plausability records for a list of detectors from the Omnia database through a stored
 * procedure, mapping the rows into PlausabilityDataDto.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    public class GetOpenPlausability : QueryBase<PlausabilityDataDto>
    {
        public GetOpenPlausability(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
            this.link.CommandType = CommandType.StoredProcedure;
        }

        public string DetectorIdList
        {
            get;
            set;
        }

        protected override string GetExecuteQuery()
        {
            // DetectorIdList must be set before execution, because its length sizes the VarChar
            // parameter; for example, a five-character list gives size 5.
            this.link.AddParameter("@detectorIdList", this.DetectorIdList, SqlDbType.VarChar, this.DetectorIdList.Length);

            return "dbo.PLS_GetOpenPlausability";
        }
    }
}
