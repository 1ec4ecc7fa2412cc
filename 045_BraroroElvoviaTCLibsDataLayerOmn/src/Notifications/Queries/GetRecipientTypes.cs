/*
 * Reads Id, Name and Description rows from NM_SenderTypes into RecipientTypeDto objects, with no
 * filter.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    public class GetRecipientTypes : NotificationSelectBase<RecipientTypeDto>
    {
        public GetRecipientTypes(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// The column list matches GenericTypeDto, whose fields are the only ones RecipientTypeDto
        /// has.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            return $@"SELECT 
	            [Id]
                , [Name] 
	            , [Description]
            FROM NM_SenderTypes";
        }
    }
}
