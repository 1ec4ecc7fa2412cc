/*
 * Registers the AutoMapper rules for the contacts data layer. Rows become contact, group,
 * contact-group and group-notification DTOs. Contact and group DTOs then become the Contact and
 * ContactGroup models, with GUID copied into Uid because the names differ.
 */
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public class ContactsMappings : MapperConfigBase
    {
        /// <summary>
        /// Register mappings to use with AutoMapper mapping engine
        /// </summary>
        protected override void OnRegisterMappings()
        {
            #region ContactDto -> Contact
            CreateMap<System.Data.DataRow, ContactDto>()
                .MapFromDataRow();
            CreateMap<ContactDto, DataModels.Contact>()
                .ForMember(m => m.Uid, opt => { opt.MapFrom(src => src.GUID); });
            #endregion ContactDto -> Contact

            #region GroupDto -> ContactGroup
            CreateMap<System.Data.DataRow, GroupDto>()
                .MapFromDataRow();
            CreateMap<GroupDto, DataModels.ContactGroup>()
                .ForMember(m => m.Uid, opt => { opt.MapFrom(src => src.GUID); });
            #endregion GroupDto -> ContactGroup

            #region ContactGroupDto(void)
            // Contact-group and notification DTOs get no model mapping, because the providers read
            // their fields straight into collections.
            CreateMap<System.Data.DataRow, ContactGroupsDto>()
                .MapFromDataRow();
            #endregion ContactGroupDto(void)

            #region GroupNotificationsDto(void)
            CreateMap<System.Data.DataRow, GroupNotificationsDto>()
                .MapFromDataRow();
            #endregion GroupNotificationsDto(void)
        }
    }
}
