/*
 * Fetches NotificationData for a set of notification ids through the dbo.NM_GetNotificationData
 * stored procedure. The ids are passed as one table-valued parameter. NotificationIds must be set
 * before execution, because the loop reads it; an empty set sends an empty table.
 */
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    interface INoficationDataQuery : IQuery<NotificationData>
    {
        HashSet<int> NotificationIds { get; set; }
    }

    class GetNotificationData : QueryBase<NotificationData>, INoficationDataQuery
    {
        public GetNotificationData(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public HashSet<int> NotificationIds { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;

            var dt = new DataTable();
            // Columns.Add with only a name creates a string column, so each id is stored as its
            // text in the single value column. The HashSet guarantees no id is sent twice.
            dt.Columns.Add("value");
            foreach (var id in NotificationIds)
            {
                dt.Rows.Add(id);
            }

            link.AddParameter("@notificationIds", dt, ParameterDirection.Input, SqlDbType.Structured);

            return "dbo.NM_GetNotificationData";
        }

    }
}
