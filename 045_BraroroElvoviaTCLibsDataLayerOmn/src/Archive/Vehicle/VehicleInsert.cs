/*
 * Builds a vehicle INSERT from the shared insert template. It binds AuthorizationEnd as a DateTime
 * parameter and splices its column and value into the template's two placeholders, each with a
 * leading comma so they follow the base columns.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Vehicle
{
    public class VehicleInsert : CommandBase<VehicleDto>, IInsertCommand<VehicleDto>
    {
        public VehicleInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(VehicleDto dto)
        {
            var sql = QueryExtensions.GetBaseInsertQuery(link, dto);
            link.AddParameter("@AuthorizationEnd", dto.AuthorizationEnd, SqlDbType.DateTime);

            return sql.Replace("***Device fields***", @"
                            ,[AuthorizationEnd]
                            ").Replace("***Device values***", @"
                            , @AuthorizationEnd
                            ");
        }
    }
}
