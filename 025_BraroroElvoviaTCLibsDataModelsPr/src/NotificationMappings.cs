/*
 * Registers two-way AutoMapper maps between the protobuf notification, alarm, sender, situation
 * and icon messages and their data-model counterparts. Maps from protobuf to model turn Timestamp
 * fields into DateTime with ToDateTime and map repeated Items or Parameters through MapFrom. Maps
 * from model to protobuf turn DateTime back into Timestamp through MappingExtensions.ToTimestamp
 * and fill collections in AfterMap steps. Generated protobuf classes expose repeated fields as
 * get-only properties, so those collections cannot be assigned like ordinary members. Type pairs
 * without a ForMember rule rely on AutoMapper's matching of member names.
 */
using System;
using AutoMapper;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    public class NotificationMappings : MapperConfigBase, IDataModelMapping
    {
        #region Private Fields
        private readonly IProtocolConverter converter = null;
        #endregion

        #region Constructors

        public NotificationMappings(IProtocolConverter converter)
        {
            // A null converter is rejected here, so a constructed instance never holds a missing
            // converter.
            this.converter = converter ?? throw new ArgumentNullException(nameof(converter));
        }

        #endregion

        /// <summary>
        /// The first block maps protobuf messages into models and the second maps models back out
        /// to protobuf; each direction must be registered separately because AutoMapper maps are
        /// one-way.
        /// </summary>
        protected override void OnRegisterMappings()
        {
            #region Notification

            // Timestamp.ToDateTime returns a DateTime whose Kind is Utc, so SituationTime arrives
            // in UTC rather than local time.
            this.CreateMap<Protobuf.Notification, Notifications.Notification>()
                .ForMember(dest => dest.SituationTime,
                opt => opt.MapFrom(src => src.SituationTime.ToDateTime()));

            this.CreateMap<Protobuf.ActionInstance, Notifications.ActionInstance>();

            // Items is mapped explicitly from the repeated field, and each element goes through
            // the matching element map registered in this method.
            this.CreateMap<Protobuf.NotificationCollection, Notifications.NotificationCollection>()
                .ForMember(dest => dest.Items, opt => opt.MapFrom(src => src.Items));

            this.CreateMap<Protobuf.NotificationAlarm, Braroro.Elvovia.TC.Libs.DataModels.NotificationAlarm>()
                .ForMember(dest => dest.Items,
                    opt => opt.MapFrom(src => src.Items));

            // Time gets the same Timestamp-to-UTC DateTime conversion as SituationTime above.
            this.CreateMap<Protobuf.NotificationAlarmItem, Braroro.Elvovia.TC.Libs.DataModels.NotificationAlarmItem>()
                .ForMember(dest => dest.Time,
                opt => opt.MapFrom(src => src.Time.ToDateTime()));

            this.CreateMap<Protobuf.SenderType, Braroro.Elvovia.TC.Libs.DataModels.Notifications.SenderType>();

            this.CreateMap<Protobuf.Sender, Braroro.Elvovia.TC.Libs.DataModels.Notifications.Sender>();

            this.CreateMap<Situation, Notifications.SituationMessage>()
                .ForMember(dest => dest.SituationTime,
                opt => opt.MapFrom(src => src.SituationTime.ToDateTime()))
                .ForMember(dest => dest.Parameters,
                    opt => opt.MapFrom(src => src.Parameters));

            this.CreateMap<Protobuf.SituationCollection, Notifications.SituationCollection>()
                .ForMember(dest => dest.Items,
                    opt => opt.MapFrom(src => src.Items));

            this.CreateMap<Protobuf.Icon, Notifications.Icon>();



            // The maps from here on run the other way, from the data models to protobuf messages.
            this.CreateMap<Braroro.Elvovia.TC.Libs.DataModels.Notifications.ActionInstance, Protobuf.ActionInstance>();

            // The repeated destination fields have no setter, so ActionLinks and UsersId are
            // handed to Map together with the existing destination collection after the main
            // mapping.
            this.CreateMap<Notifications.Notification, Protobuf.Notification>()
                .ForMember(dest => dest.SituationTime,
                opt => opt.MapFrom(src => MappingExtensions.ToTimestamp(src.SituationTime)))
                .AfterMap((src, dest) =>
                {
                    Map((src.ActionLinks), dest.ActionLinks);
                })
                .AfterMap((src, dest) =>
                {
                    Map((src.UsersId), dest.UsersId);
                });

            // Items is filled in AfterMap instead of by ForMember, because the protobuf collection
            // is get-only.
            this.CreateMap<Notifications.NotificationCollection, Protobuf.NotificationCollection>()
                .AfterMap((src, dest) =>
                {
                    Map((src.Items), dest.Items);
                });

            this.CreateMap<DataModels.NotificationAlarm, Protobuf.NotificationAlarm>()
                .AfterMap((src, dest) =>
                {
                    Map((src.Items), dest.Items);
                });

            this.CreateMap<DataModels.NotificationAlarmItem, Protobuf.NotificationAlarmItem>()
                .ForMember(dest => dest.Time,
                opt => opt.MapFrom(src => MappingExtensions.ToTimestamp(src.Time)));

            this.CreateMap<Notifications.SenderType, Protobuf.SenderType>();

            this.CreateMap<Notifications.Sender, Protobuf.Sender>();

            // Parameters, AreasId and UsersId are three separate repeated fields, each filled by
            // its own AfterMap step in the order shown.
            this.CreateMap<Notifications.SituationMessage, Protobuf.Situation>()
                .ForMember(dest => dest.SituationTime,
                opt => opt.MapFrom(src => MappingExtensions.ToTimestamp(src.SituationTime)))
                .AfterMap((src, dest) =>
                {
                    Map((src.Parameters), dest.Parameters);
                })
                .AfterMap((src, dest) =>
                {
                    Map((src.AreasId), dest.AreasId);
                })
                .AfterMap((src, dest) =>
                {
                    Map((src.UsersId), dest.UsersId);
                });

            this.CreateMap<Notifications.SituationCollection, Protobuf.SituationCollection>()
                .AfterMap((src, dest) =>
                {
                    Map((src.Items), dest.Items);
                });

            this.CreateMap<Notifications.Icon, Protobuf.Icon>();



            #endregion
        }
    }
}
