/*
 * Looks up a user's full name by user id through the NM_GetFullname stored procedure, and each
 * returned row maps onto FullnameDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    using System.Data;
    using System.Dynamic;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    internal class FullnameDto
    {
        public string Fullname { get; set; }
    }

    internal class FullnameQuery : QueryBase<FullnameDto>, IFullnameQuery
    {
        public FullnameQuery(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Read when the query is built, so it must be assigned before Execute.
        /// </summary>
        public int UserId { get; set; }

        protected override string GetExecuteQuery()
        {
            // In StoredProcedure mode the returned string is run as a procedure name.
            this.link.CommandType = CommandType.StoredProcedure;

            this.link.AddParameter("@userId", this.UserId);

            return @"dbo.NM_GetFullname";
        }
    }
}
