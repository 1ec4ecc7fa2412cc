/*
 * Registers AutoMapper maps in both directions between the protobuf message classes of this
 * namespace and the matching data model classes, covering parameters, geometry, change
 * notifications, commands and their responses, emergency messages, WIM and LPR transactions,
 * message containers and EAMS service requests. Members without an explicit rule map by
 * AutoMapper's name conventions. The explicit rules convert Timestamp fields to DateTime and back,
 * ByteString fields to byte arrays and back, and Parameter values through ToObject and ToAny. On
 * the message side, repeated fields are filled by Map calls in AfterMap rather than assigned.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    using System;
    using Google.Protobuf;
    using AutoMapper;

    using Mapping.AutoMapper;

    using ElvoviaDataModels = Braroro.Elvovia.TC.Libs.DataModels;
    using ElvoviaPdm = Braroro.Elvovia.TC.Libs.DataModels.Protobuf;

    /// <summary>
    /// All maps live in the single OnRegisterMappings override, so a new message type needs a rule
    /// here for each direction it is converted in.
    /// </summary>
    public class CommonMapping : MapperConfigBase, IDataModelMapping
    {
        /// <summary>
        /// Each CreateMap covers one direction only, and every pair below is registered both ways.
        /// The first Parameter map excludes Value from member mapping and then sets it in AfterMap
        /// with ToObject, once the other members are copied.
        /// </summary>
        protected override void OnRegisterMappings()
        {
            //message -> dm
            this.CreateMap<Parameter, ElvoviaDataModels.Parameter>()
                .ForMember(dest => dest.Value, opt => opt.Ignore())
                .AfterMap((src, dest) => dest.Value = src.Value.ToObject());

            // WKB arrives as a protobuf ByteString and is copied into a plain byte array with
            // ToByteArray.
            this.CreateMap<GeoInfo, ElvoviaDataModels.GeoInfo>()
                .ForMember(dest => dest.WKB, opt => opt.MapFrom(src => src.WKB.ToByteArray()));

            this.CreateMap<ChangeNotification, ElvoviaDataModels.ChangeNotification>();
            // Items is mapped element by element through the ChangeNotification map above, so that
            // element map must exist for this one to work.
            this.CreateMap<ChangeNotificationCollection, ElvoviaDataModels.ChangeNotificationCollection>()
                .ForMember(dest => dest.Items, opt => opt.MapFrom(src => src.Items));

            // Start and stop Timestamps become DateTime values through ToDateTime; Parameters
            // reuses the Parameter map, so each value passes through ToObject.
            this.CreateMap<ElvoviaPdm.Command, ElvoviaDataModels.Command>()
                .ForMember(dest => dest.StartTime, opt => opt.MapFrom(src => src.StartTime.ToDateTime()))
                .ForMember(dest => dest.StopTime, opt => opt.MapFrom(src => src.StopTime.ToDateTime()))
                .ForMember(dest => dest.Parameters, opt => opt.MapFrom(src => src.Parameters));

            this.CreateMap<ElvoviaPdm.CommandType, ElvoviaDataModels.CommandType>();

            this.CreateMap<ElvoviaPdm.CommandCollection, ElvoviaDataModels.CommandCollection>()
                .ForMember(dest => dest.Items, opt => opt.MapFrom(src => src.Items));

            // Parameters is mapped with the Parameter rule, as for Command.
            this.CreateMap<ElvoviaPdm.CommandResponse, ElvoviaDataModels.CommandResponse>()
                .ForMember(dest => dest.Parameters, opt => opt.MapFrom(src => src.Parameters));

            this.CreateMap<ElvoviaPdm.CommandResponseCollection, ElvoviaDataModels.CommandResponseCollection>()
                .ForMember(dest => dest.Items, opt => opt.MapFrom(src => src.Items));

            this.CreateMap<ElvoviaPdm.TrafficLightControllerCommandResponse, ElvoviaDataModels.TrafficLightControllerCommandResponse>();

            // CommandTime is the only member needing conversion; the rest map by name.
            this.CreateMap<ElvoviaPdm.EmergencyCommand, ElvoviaDataModels.EmergencyCommand>()
                .ForMember(dest => dest.CommandTime, opt => opt.MapFrom(src => src.CommandTime.ToDateTime()));

            this.CreateMap<ElvoviaPdm.EmergencyNotification, ElvoviaDataModels.EmergencyNotification>()
                .ForMember(dest => dest.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToDateTime()));

            // The payload is copied from ByteString into a byte array; its contents are not
            // interpreted here.
            this.CreateMap<ElvoviaPdm.MessageContainer, ElvoviaDataModels.MessageContainer>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Value.ToByteArray()));

            // Both timestamps are converted explicitly. Axles, images and legal statuses map by
            // name, using the element maps registered just after this one.
            this.CreateMap<ElvoviaPdm.WimTransaction, ElvoviaDataModels.WIM.WimTransaction>()
                .ForMember(dest => dest.TransactionDateTime, opt => opt.MapFrom(src => src.TransactionDateTime.ToDateTime()))
                .ForMember(dest => dest.DetectionDateTime, opt => opt.MapFrom(src => src.DetectionDateTime.ToDateTime()));
            this.CreateMap<ElvoviaPdm.WimTransactionAxle, ElvoviaDataModels.WIM.WimTransactionAxle>();
            this.CreateMap<ElvoviaPdm.WimTransactionImageType, ElvoviaDataModels.WIM.WimTransactionImageType>();
            // An empty ImageData becomes null rather than a zero-length array. For example, an
            // image sent with no bytes maps to ImageData == null, and the reverse map turns that
            // null back into ByteString.Empty.
            this.CreateMap<ElvoviaPdm.WimTransactionImage, ElvoviaDataModels.WIM.WimTransactionImage>()
                .ForMember(dest => dest.ImageData, opt => opt.Ignore())
                .AfterMap((src, dest) => dest.ImageData = src.ImageData.IsEmpty ? null : src.ImageData.ToByteArray());
            this.CreateMap<ElvoviaPdm.WimTransactionLegalStatuses, ElvoviaDataModels.WIM.WimTransactionLegalStatuses>();

            // PlateImage follows the same empty-to-null rule as WIM images.
            this.CreateMap<ElvoviaPdm.LprTransactionLite, ElvoviaDataModels.LprTransactionLite>()
                .ForMember(dest => dest.TransactionDateTime, opt => opt.MapFrom(src => src.TransactionDateTime.ToDateTime()))
                .ForMember(dest => dest.DetectionDateTime, opt => opt.MapFrom(src => src.DetectionDateTime.ToDateTime()))
                .ForMember(dest => dest.PlateImage, opt => opt.Ignore())
                .AfterMap((src, dest) => dest.PlateImage = src.PlateImage.IsEmpty ? null : src.PlateImage.ToByteArray());

            // The two AfterMap actions run in the order they are registered, one per image, and
            // each turns an empty ByteString into null on its own.
            this.CreateMap<ElvoviaPdm.LprTransactionFull, ElvoviaDataModels.LprTransactionFull>()
                .ForMember(dest => dest.TransactionDateTime, opt => opt.MapFrom(src => src.TransactionDateTime.ToDateTime()))
                .ForMember(dest => dest.DetectionDateTime, opt => opt.MapFrom(src => src.DetectionDateTime.ToDateTime()))
                .ForMember(dest => dest.PlateImage, opt => opt.Ignore())
                .AfterMap((src, dest) => dest.PlateImage = src.PlateImage.IsEmpty ? null : src.PlateImage.ToByteArray())
                .ForMember(dest => dest.OverviewImage, opt => opt.Ignore())
                .AfterMap((src, dest) => dest.OverviewImage = src.OverviewImage.IsEmpty ? null : src.OverviewImage.ToByteArray());

            // Data is copied as raw bytes, like MessageContainer.Value.
            this.CreateMap<ElvoviaPdm.SituationMessageContainer, ElvoviaDataModels.SituationMessageContainer>()
                .ForMember(dest => dest.Data, opt => opt.MapFrom(src => src.Data.ToByteArray()));

            this.CreateMap<ElvoviaPdm.ScatsMessageContainer, ElvoviaDataModels.ScatsMessageContainer>()
                .ForMember(dest => dest.Data, opt => opt.MapFrom(src => src.Data.ToByteArray()));

            // Only the status time needs conversion from Timestamp.
            this.CreateMap<ElvoviaPdm.ServiceRequestEAMS, ElvoviaDataModels.ServiceRequestEAMS>()
                .ForMember(dest => dest.ServiceRequestStatusTime, opt => opt.MapFrom(src => src.ServiceRequestStatusTime.ToDateTime()));

            //dm -> message
            this.CreateMap<ElvoviaDataModels.GeoInfo, ElvoviaPdm.GeoInfo>()
                .ForMember(dest => dest.WKB, opt => opt.MapFrom(src => src.WKB.ToByteString()));

            // The value is wrapped with ToAny, the counterpart of the ToObject step in the reverse
            // map.
            this.CreateMap<ElvoviaDataModels.Parameter, ElvoviaPdm.Parameter>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Value.ToAny()));

            this.CreateMap<ElvoviaDataModels.ChangeNotification, ElvoviaPdm.ChangeNotification>();
            // Repeated fields on protobuf messages have no setter, so the items are mapped into
            // the destination's existing Items collection by passing it to Map, rather than
            // assigned.
            this.CreateMap<ElvoviaDataModels.ChangeNotificationCollection, ElvoviaPdm.ChangeNotificationCollection>()
                .AfterMap((src, dest) => Map(src.Items, dest.Items));

            // A null StopTime leaves the message's StopTime unset (null Timestamp), while
            // StartTime is always converted. Parameters are mapped into the existing repeated
            // field in AfterMap.
            this.CreateMap<ElvoviaDataModels.Command, ElvoviaPdm.Command>()
                .ForMember(dest => dest.StartTime, opt => opt.MapFrom(src => src.StartTime.ToTimestamp()))
                .ForMember(dest => dest.StopTime, opt => opt.MapFrom(src => src.StopTime != null ? src.StopTime.Value.ToTimestamp() : null))
                .AfterMap((src, dest) => Map(src.Parameters, dest.Parameters));

            this.CreateMap<ElvoviaDataModels.CommandType, ElvoviaPdm.CommandType>();

            // Same repeated-field handling as ChangeNotificationCollection.
            this.CreateMap<ElvoviaDataModels.CommandCollection, ElvoviaPdm.CommandCollection>()
                .AfterMap((src, dest) => Map(src.Items, dest.Items));

            // Parameters are mapped into the existing repeated field, as for Command.
            this.CreateMap<ElvoviaDataModels.CommandResponse, ElvoviaPdm.CommandResponse>()
                .AfterMap((src, dest) => Map(src.Parameters, dest.Parameters));

            this.CreateMap<ElvoviaDataModels.CommandType, ElvoviaPdm.CommandType>();

            this.CreateMap<ElvoviaDataModels.CommandResponseCollection, ElvoviaPdm.CommandResponseCollection>()
                .AfterMap((src, dest) => Map(src.Items, dest.Items));

            this.CreateMap<ElvoviaDataModels.TrafficLightControllerCommandResponse, ElvoviaPdm.TrafficLightControllerCommandResponse>();

            // CommandTime and, below, StatusTime are the only members converted to Timestamp
            // explicitly.
            this.CreateMap<ElvoviaDataModels.EmergencyCommand, ElvoviaPdm.EmergencyCommand>()
                .ForMember(dest => dest.CommandTime, opt => opt.MapFrom(src => src.CommandTime.ToTimestamp()));

            this.CreateMap<ElvoviaDataModels.EmergencyNotification, ElvoviaPdm.EmergencyNotification>()
                .ForMember(dest => dest.StatusTime, opt => opt.MapFrom(src => src.StatusTime.ToTimestamp()));

            // The byte array payload is wrapped back into a ByteString.
            this.CreateMap<ElvoviaDataModels.MessageContainer, ElvoviaPdm.MessageContainer>()
                .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Value.ToByteString()));

            // A null DetectionDateTime is replaced by DateTime.MinValue with Kind set to Utc, so
            // the message always carries a timestamp. The three AfterMap steps fill the Axles,
            // LegalStatus and Images repeated fields in that order.
            this.CreateMap<ElvoviaDataModels.WIM.WimTransaction, ElvoviaPdm.WimTransaction>()
                .ForMember(dest => dest.TransactionDateTime, opt => opt.MapFrom(src => src.TransactionDateTime.ToTimestamp()))
                .ForMember(dest => dest.DetectionDateTime, opt => opt.MapFrom(src => (src.DetectionDateTime ?? DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc)).ToTimestamp()))
                .AfterMap((src, dest) => Map(src.Axles, dest.Axles))
                .AfterMap((src, dest) => Map(src.LegalStatus, dest.LegalStatus))
                .AfterMap((src, dest) => Map(src.Images, dest.Images));

            this.CreateMap<ElvoviaDataModels.WIM.WimTransactionAxle, ElvoviaPdm.WimTransactionAxle>();
            this.CreateMap<ElvoviaDataModels.WIM.WimTransactionImageType, ElvoviaPdm.WimTransactionImageType>();
            // A null ImageData is sent as ByteString.Empty, since the message field takes a
            // ByteString, not null.
            this.CreateMap<ElvoviaDataModels.WIM.WimTransactionImage, ElvoviaPdm.WimTransactionImage>()
                .ForMember(dest => dest.ImageData, opt => opt.MapFrom(src => src.ImageData == null ? ByteString.Empty : src.ImageData.ToByteString()));
            this.CreateMap<ElvoviaDataModels.WIM.WimTransactionLegalStatuses, ElvoviaPdm.WimTransactionLegalStatuses>();


            // Both times are converted directly; a null PlateImage becomes ByteString.Empty.
            this.CreateMap<ElvoviaDataModels.LprTransactionLite, ElvoviaPdm.LprTransactionLite>()
                .ForMember(dest => dest.TransactionDateTime, opt => opt.MapFrom(src => src.TransactionDateTime.ToTimestamp()))
                .ForMember(dest => dest.DetectionDateTime, opt => opt.MapFrom(src => src.DetectionDateTime.ToTimestamp()))
                .ForMember(dest => dest.PlateImage, opt => opt.MapFrom(src => src.PlateImage == null ? ByteString.Empty : src.PlateImage.ToByteString()));

            // PlateImage and OverviewImage each get the same null-to-empty substitution on their
            // own, so either image can be missing.
            this.CreateMap<ElvoviaDataModels.LprTransactionFull, ElvoviaPdm.LprTransactionFull>()
                .ForMember(dest => dest.TransactionDateTime, opt => opt.MapFrom(src => src.TransactionDateTime.ToTimestamp()))
                .ForMember(dest => dest.DetectionDateTime, opt => opt.MapFrom(src => src.DetectionDateTime.ToTimestamp()))
                .ForMember(dest => dest.PlateImage, opt => opt.MapFrom(src => src.PlateImage == null ? ByteString.Empty : src.PlateImage.ToByteString()))
                .ForMember(dest => dest.OverviewImage, opt => opt.MapFrom(src => src.OverviewImage == null ? ByteString.Empty : src.OverviewImage.ToByteString()));

            // Data is wrapped into a ByteString without a null check, unlike the image fields.
            this.CreateMap<ElvoviaDataModels.SituationMessageContainer, ElvoviaPdm.SituationMessageContainer>()
                .ForMember(dest => dest.Data, opt => opt.MapFrom(src => src.Data.ToByteString()));

            this.CreateMap<ElvoviaDataModels.ScatsMessageContainer, ElvoviaPdm.ScatsMessageContainer>()
                .ForMember(dest => dest.Data, opt => opt.MapFrom(src => src.Data.ToByteString()));

            // The status time is converted back to a Timestamp, mirroring the message-to-model
            // map.
            this.CreateMap<ElvoviaDataModels.ServiceRequestEAMS, ElvoviaPdm.ServiceRequestEAMS>()
                .ForMember(dest => dest.ServiceRequestStatusTime, opt => opt.MapFrom(src => src.ServiceRequestStatusTime.ToTimestamp()));
        }
    }
}
