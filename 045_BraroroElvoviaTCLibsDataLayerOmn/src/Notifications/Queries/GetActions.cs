/*
 * Lists the registered actions together with their icon data and the templates they are linked to,
 * using a plain SELECT with no parameters.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

    public class GetActions : NotificationSelectBase<ActionDto>
    {
        public GetActions(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // Both joins are LEFT joins. An action without an icon gets a null IconBase64, and an
            // action linked to two templates appears twice, once per TemplateId; an unlinked
            // action appears once with a null TemplateId.
            return @"SELECT 
	            a.[Id]
                , ra.TemplateId
	            , a.[Url]
	            , a.[IconId]
	            , i.[Data] AS IconBase64
	            , a.[Name]
	            , a.[Description]
            FROM NM_RegistryActions a
            LEFT JOIN NM_Icons i ON a.IconId = i.Id
            LEFT JOIN NM_RegistryActionsTemplate ra ON ra.ActionId = a.Id";
        }
    }
}
