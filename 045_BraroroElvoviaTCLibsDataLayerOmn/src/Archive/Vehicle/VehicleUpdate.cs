/*
 * Builds a vehicle UPDATE from the shared update template and adds an assignment of
 * AuthorizationEnd, bound as DateTime, so the DTO's value replaces the stored one on each update.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Vehicle
{
    public class VehicleUpdate : CommandBase<VehicleDto>, IUpdateCommand<VehicleDto>
    {
        public VehicleUpdate(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(VehicleDto dto)
        {
            var sql = QueryExtensions.GetBaseUpdateQuery(link, dto);
            link.AddParameter("@AuthorizationEnd", dto.AuthorizationEnd, SqlDbType.DateTime);

            return sql.Replace("***Device fields***", @"
                    ,[AuthorizationEnd] = @AuthorizationEnd
                    ");
        }
    }
}
