/*
 * Lists the ids of users returned by the GetUsersRolesForArea table function for one area.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users
{
    public class AreaUsersSelect : QueryBase<UserDto>, IAreaUsersSelect
    {
        public AreaUsersSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        public int AreaId { get; set; }

        protected override string GetExecuteQuery()
        {
            // AreaId is an int, so the formatted value is only an optionally negative number. Only
            // UserID is selected, so the other UserDto fields keep their defaults.
            return String.Format("select UserID from GetUsersRolesForArea({0})", AreaId);
        }
    }
}
