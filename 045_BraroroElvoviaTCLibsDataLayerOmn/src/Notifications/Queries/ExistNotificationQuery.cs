/*
 * Asks the database, through the SelectExistsNotification stored procedure, whether a notification
 * with a given deduplication key is already stored. The result row maps onto
 * ExistNotificationDto.Exists.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    using System.Data;
    using System.Dynamic;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    public class ExistNotificationDto
    {
        public bool Exists { get; set; }
    }

    public class ExistNotificationQuery : QueryBase<ExistNotificationDto>, IExistNotificationQuery
    {
        public ExistNotificationQuery(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Must be set before Execute, because GetExecuteQuery reads it when it builds the call.
        /// </summary>
        public string DeduplicationKey { get; set; }

        protected override string GetExecuteQuery()
        {
            // In StoredProcedure mode the returned text is run as a procedure name, not as SQL.
            this.link.CommandType = CommandType.StoredProcedure;

            this.link.AddParameter("@deduplicationKey", this.DeduplicationKey);

            return @"dbo.SelectExistsNotification";
        }
    }
}
