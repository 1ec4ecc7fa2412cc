/*
 * Reads the actions attached to templates, each with its icon, and skips template links marked
 * deleted. An optional template id narrows the result to one template.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    using System;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

    public class GetActionsTemplate : NotificationSelectBase<ActionTemplateDto>, IGetActionsTemplate
    {
        public GetActionsTemplate(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public int? TemplateId { get; set; }

        protected override string GetExecuteQuery()
        {
            // A missing TemplateId is sent as DBNull, which makes the "@templateId is null" test
            // true and returns the links of every template.
            this.link.AddParameter("templateId", this.TemplateId.HasValue ? (object)this.TemplateId.Value : DBNull.Value);

            // The inner JOIN drops template links whose action row is absent. The LEFT JOIN on
            // icons keeps actions without an icon, leaving their icon columns null.
            return @"SELECT 
	            [at].Id
	            , [at].TemplateId
	            , a.[Id] AS ActionId
	            , a.[Url] AS ActionUrl
	            , a.[IconId] AS ActionIconId
	            , i.[Data] AS ActionIconBase64
	            , i.[Name] AS ActionIconName
	            , i.[Description] AS ActionIconDescription
	            , a.[Name] AS ActionName
	            , a.[Description] AS ActionDescription
            FROM NM_RegistryActionsTemplate [at]
            JOIN NM_RegistryActions a ON [at].ActionId = a.Id
            LEFT JOIN NM_Icons i ON a.IconId = i.Id
            WHERE [at].isDeleted = 0 and (@templateId is null or [at].TemplateId = @templateId)";
        }
    }
}
