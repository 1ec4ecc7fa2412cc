/*
 * Registers two-way AutoMapper maps between the protobuf messaging types and the Libs.DataModels
 * messaging classes. Message Body and Request and Response Content are left out of member mapping.
 * They are set afterwards through ToObject or ToAny with the injected IProtocolConverter, which
 * the AfterMap lambdas capture.
 */
using AutoMapper;
using Google.Protobuf.WellKnownTypes;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    public partial class MessagingMapping : MapperConfigBase, IDataModelMapping
    {
        private readonly IProtocolConverter converter;

        /// <summary>
        /// Because a null converter is rejected here, the AfterMap lambdas can pass converter to
        /// ToObject and ToAny without checking it.
        /// </summary>
        public MessagingMapping(IProtocolConverter converter) => this.converter = converter ?? throw new ArgumentNullException(nameof(converter));

        protected override void OnRegisterMappings()
        {
            // Ignore keeps AutoMapper from mapping Body by name, because converting it needs the
            // converter. AfterMap then assigns Body once the other members have been copied.
            CreateMap<Message, Libs.DataModels.Message>()
                .ForMember(dest => dest.Body, opt => opt.Ignore())
                .AfterMap((src, dest) => dest.Body = src.Body.ToObject(converter))
                ;

            CreateMap<MessageHeader, Libs.DataModels.MessageHeader>();

            // Parameters go through MapCollections here, while Content gets the same Ignore and
            // AfterMap treatment as Message Body.
            CreateMap<Request, Libs.DataModels.Request>()
                .ForMember(dest => dest.Parameters, MapCollections)
                .ForMember(dest => dest.Content, opt => opt.Ignore())
                .AfterMap((src, dest) => dest.Content = src.Content.ToObject(converter))
                ;

            CreateMap<Response, Libs.DataModels.Response>()
                .ForMember(dest => dest.Content, opt => opt.Ignore())
                .AfterMap((src, dest) => dest.Content = src.Content.ToObject(converter))
                ;

            CreateMap<Libs.DataModels.Message, Message>()
                .ForMember(dest => dest.Body, opt => opt.Ignore())
                .AfterMap((src, dest) => dest.Body = src.Body.ToAny(converter))
                ;

            CreateMap<Libs.DataModels.MessageHeader, MessageHeader>();

            // Content is assigned first, and then Map fills the existing Parameters collection in
            // place.
            CreateMap<Libs.DataModels.Request, Request>()
                .ForMember(dest => dest.Content, opt => opt.Ignore())
                .AfterMap((src, dest) => dest.Content = src.Content.ToAny(converter))
                .AfterMap((src, dest) => Map(src.Parameters, dest.Parameters))
                ;

            CreateMap<Libs.DataModels.Response, Response>()
                .ForMember(dest => dest.Content, opt => opt.Ignore())
                .AfterMap((src, dest) => dest.Content = src.Content.ToAny(converter))
                ;
        }
    }
}
