/*
 * Base for notification lookups: it selects the Omnia database and exposes typed results through
 * the untyped INotificationSelect interface.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    public abstract class NotificationSelectBase<T> : QueryBase<T>, INotificationSelect where T : class, INotificationDto
    {
        protected NotificationSelectBase(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// The class constraint on T lets the typed result convert to
        /// IEnumerable&lt;INotificationDto&gt;.
        /// </summary>
        IEnumerable<INotificationDto> INotificationSelect.Execute()
        {
            return Execute();
        }
    }
}
