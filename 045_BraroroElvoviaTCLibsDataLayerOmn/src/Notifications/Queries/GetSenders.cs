/*
 * Reads every sender joined to its sender type, returning SenderDto rows whose Type fields come
 * from NM_SenderTypes.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    public class GetSenders : NotificationSelectBase<SenderDto>
    {
        public GetSenders(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // The inner JOIN drops any sender whose SenderTypeId has no match. The aliases TypeId,
            // TypeName and TypeDescription match the SenderDto property names.
            return $@"SELECT  
	            s.[Id]
                , s.[Name]
	            , s.[Description]
	            , s.[SenderTypeId] AS TypeId
                , st.[Name] AS TypeName
	            , st.[Description] AS TypeDescription
            FROM NM_Senders s
            JOIN NM_SenderTypes st ON s.SenderTypeId = st.Id";
        }
    }
}
