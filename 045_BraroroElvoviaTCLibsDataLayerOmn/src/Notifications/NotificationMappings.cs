/*
 * Registers AutoMapper maps for notifications: DataRows become DTOs, DTOs become the notification
 * models with flat columns folded into nested objects, and notifications map back to DTOs.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications
{
    using System.Data;
    using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;
    using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries;
    using Braroro.Elvovia.TC.Libs.DataModels;
    using Braroro.Elvovia.TC.Libs.DataModels.Notifications;
    using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
    using Notification = Braroro.Elvovia.TC.Libs.DataModels.Notifications.Notification;

    /// <summary>
    /// Rows of the notification queries to their DTOs (columns named as the DTO members; a missing
    /// column leaves the member unset), and the DTOs to the notification models and back.
    /// </summary>
    public class NotificationMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            // Every row DTO here takes the same MapFromDataRow(true) setup, so a new row shape is
            // added with a line of the same form.
            CreateMap<DataRow, RecipientTypeDto>().MapFromDataRow(true);
            CreateMap<DataRow, SenderTypeDto>().MapFromDataRow(true);
            CreateMap<DataRow, SenderDto>().MapFromDataRow(true);
            CreateMap<DataRow, SituationTypeDto>().MapFromDataRow(true);
            CreateMap<DataRow, SubSituationTypeDto>().MapFromDataRow(true);
            CreateMap<DataRow, ActionDto>().MapFromDataRow(true);
            CreateMap<DataRow, ActionTemplateDto>().MapFromDataRow(true);
            CreateMap<DataRow, IconDto>().MapFromDataRow(true);
            CreateMap<DataRow, TemplateDto>().MapFromDataRow(true);
            CreateMap<DataRow, TemplateParameterDto>().MapFromDataRow(true);
            CreateMap<DataRow, NotificationInsertResultDto>().MapFromDataRow(true);
            CreateMap<DataRow, NotificationUserRecipientDto>().MapFromDataRow(true);
            CreateMap<DataRow, NotificationData>().MapFromDataRow(true);
            CreateMap<DataRow, NotificationInstance>().MapFromDataRow(true);
            CreateMap<DataRow, ExistNotificationDto>().MapFromDataRow(true);
            CreateMap<DataRow, FullnameDto>().MapFromDataRow(true);

            // Maps with no options match members by name, the AutoMapper default.
            CreateMap<RecipientTypeDto, RecipientType>();
            CreateMap<SenderTypeDto, SenderType>();
            // Type is built from the flat TypeId, TypeName and TypeDescription columns; a
            // SenderType is created even when all three are empty.
            CreateMap<SenderDto, Sender>()
                .ForMember(m => m.Type, opt => opt.MapFrom(src => new SenderType { Id = src.TypeId, Name = src.TypeName, Description = src.TypeDescription }));
            // SubType is not filled by this map and keeps whatever value the destination object
            // starts with.
            CreateMap<SituationTypeDto, SituationType>()
                .ForMember(m => m.SubType, opt => opt.Ignore());
            CreateMap<IconDto, Icon>();
            // The icon exists only when IconId has a value: a null IconId gives a null Icon, and
            // IconBase64 is dropped.
            CreateMap<ActionDto, ActionLink>()
                .ForMember(m => m.Icon, opt => opt.MapFrom(src => src.IconId.HasValue ? new Icon { Id = src.IconId.Value, Data = src.IconBase64 } : null));
            // Action is nested from the Action* columns, and its icon follows the same rule on
            // ActionIconId.
            CreateMap<ActionTemplateDto, ActionTemplate>()
                .ForMember(m => m.Action, opt => opt.MapFrom(src => new ActionLink
                {
                    Id = src.ActionId,
                    Url = src.ActionUrl,
                    Name = src.ActionName,
                    Description = src.ActionDescription,
                    Icon = src.ActionIconId.HasValue ? new Icon { Id = src.ActionIconId.Value, Data = src.ActionIconBase64, Name = src.ActionIconName, Description = src.ActionIconDescription } : null
                }));
            // Unlike the action maps, these three nested objects are always created, whatever the
            // id columns hold.
            CreateMap<TemplateDto, NotificationTemplate>()
                .ForMember(m => m.SituationType, opt => opt.MapFrom(src => new SituationType { Id = src.SituationTypeId, Name = src.SituationTypeName, Description = src.SituationTypeDescription }))
                .ForMember(m => m.SubSituationType, opt => opt.MapFrom(src => new SubSituationType { Id = src.SubSituationTypeId, Name = src.SubSituationTypeName, Description = src.SubSituationTypeDescription }))
                .ForMember(m => m.Icon, opt => opt.MapFrom(src => new Icon { Id = src.IconId, Data = src.IconBase64, Name = src.IconName, Description = src.IconDescription }));
            // The names differ, so Key and Value need explicit sources; matching by name would
            // leave them unset.
            CreateMap<TemplateParameterDto, Parameter>()
                .ForMember(m => m.Key, opt => opt.MapFrom(src => src.ParameterKey))
                .ForMember(m => m.Value, opt => opt.MapFrom(src => src.ParameterValue));

            // This is the only map here from a model to a DTO, and ActionLinks is ignored, so this
            // map leaves it unset on the DTO.
            CreateMap<Notification, NotificationDto>()
                .ForMember(m => m.ActionLinks, opt => opt.Ignore());
            CreateMap<ActionInstance, ActionInstanceDto>();
        }
    }
}
