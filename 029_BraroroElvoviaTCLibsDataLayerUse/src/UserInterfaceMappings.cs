/*
 * Defines the AutoMapper maps from data-model assets and diagnostic statuses to their
 * user-interface forms, handing the composite members to the injected mapping resolver in
 * after-map steps. The diagnostic-status members Asset and Status are ignored here and are filled
 * by the caller's own after-map action.
 */
using AutoMapper;
using System;

using Dto = Braroro.Elvovia.TC.Libs.DataModels;
using DtoUi = Braroro.Elvovia.TC.Libs.DataModels.UserInterface;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UserInterface
{
    /// <summary>
    /// Provides mapping definitions between Dto and Ui objects.
    /// </summary>
    public class UserInterfaceMappings : MapperConfigBase
    {
        #region Private fields

        private readonly IUserInterfaceMappingResolver mappingResolver;

        #endregion

        #region Public constructors

        public UserInterfaceMappings(IUserInterfaceMappingResolver mappingResolver)
        {
            this.mappingResolver = mappingResolver ?? throw new ArgumentNullException(nameof(mappingResolver));
        }

        #endregion

        #region MapperConfigBase implementation

        /// <summary>
        /// Each AfterMap runs once member mapping is done, so members marked Ignore are set there
        /// instead. Both AfterMap calls stay attached to the same asset map even though they sit
        /// between ForMember calls.
        /// </summary>
        protected override void OnRegisterMappings()
        {
            CreateMap<Dto.Asset, DtoUi.AssetUI>()
                .ForMember(dest => dest.Uid,  opt => opt.MapFrom(src => src.Uid))
                .ForMember(dest => dest.Code, opt => opt.MapFrom(src => src.Code))
                .ForMember(dest => dest.Desc, opt => opt.MapFrom(src => DefaultValue(src.Description)))
                .ForMember(dest => dest.Model, opt => opt.Ignore()).AfterMap((src, dest) => dest.Model = mappingResolver.MapModel(src.DeviceTypeId, src.DeviceType))
                .ForMember(dest => dest.Type, opt => opt.Ignore()).AfterMap((src, dest) => dest.Type = mappingResolver.MapAssetType(src.Type));

            CreateMap<Dto.DiagnosticStatus, DtoUi.DiagnosticStatusUI>()
                .ForMember(dest => dest.Asset, opt => opt.Ignore())
                .ForMember(dest => dest.Status, opt => opt.Ignore())
                .ForMember(dest => dest.StatusTime, opt => opt.Ignore()).AfterMap((src, dest) => dest.StatusTime = mappingResolver.MapDateTime(src.StatusTime));
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Turns a null description into an empty string so Desc is never null.
        /// </summary>
        private static string DefaultValue(string value)
        {
            return value?.ToString() ?? string.Empty;
        }

        #endregion
    }
}
