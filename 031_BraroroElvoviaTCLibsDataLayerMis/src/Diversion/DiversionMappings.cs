/*
 * Declares the maps that carry diversion data in every direction: domain model to DTO, DTO to
 * DataRow, DataRow to DTO, and DTO back to domain model. DiversionProvider's Map calls need the
 * DTO-to-model maps for its two reads and the model-to-DTO map for SetActive. Each DTO listed here
 * has its own pair of DataRow maps, and both row-to-DTO maps pass the same true flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Braroro.Elvovia.TC.Libs.DataModels.Diversion;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion.Dto;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Diversion
{
    public class DiversionMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
		{
            CreateMap<DataModels.Diversion.Diversion, Dto.DiversionDto>();
            CreateMap<DataModels.Diversion.DiversionPathArc, Dto.DiversionPathArcDto>();

			CreateMap<DiversionDto, DataRow>().MapToDataRow();
			CreateMap<DiversionPathArcDto, DataRow>().MapToDataRow();

			CreateMap<DataRow, DiversionDto>().MapFromDataRow(true);
			CreateMap<DataRow, DiversionPathArcDto>().MapFromDataRow(true);

            CreateMap<Dto.DiversionDto, DataModels.Diversion.Diversion>();
            CreateMap<Dto.DiversionPathArcDto, DataModels.Diversion.DiversionPathArc>();
        }

		private static readonly Dictionary<Type, IEnumerable<PropertyInfo>> TypeDtoProperties = new Dictionary<Type, IEnumerable<PropertyInfo>>();
    }
}
