/*
 * Defines the polling mappings. A data row maps into PollingRequestDto, which maps into
 * PollingRequest, and the reverse directions, from the model to a DTO and from a DTO to a data
 * row, are also registered.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Polling.Dto;
using Braroro.Elvovia.TC.Libs.DataModels.Polling;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Polling
{
    public class PollingMappings : MapperConfigBase
    {
        private static readonly Dictionary<Type, IEnumerable<PropertyInfo>> TypeDtoProperties = new Dictionary<Type, IEnumerable<PropertyInfo>>();

        protected override void OnRegisterMappings()
        {
            CreateMap<PollingRequest, PollingRequestDto>();
            CreateMap<System.Data.DataRow, PollingRequestDto>().MapFromDataRow(true);
            CreateMap<PollingRequestDto, System.Data.DataRow>().MapToDataRow();

            CreateMap<PollingRequestDto, PollingRequest>();
        }
    }

}
