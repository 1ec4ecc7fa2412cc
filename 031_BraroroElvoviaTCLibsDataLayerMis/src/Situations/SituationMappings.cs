/*
 * Defines the two mapping steps used for situations: from a DataRow to SituationDto through
 * MapFromDataRow, and from SituationDto to SituationRecord by AutoMapper convention.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.StatusMap;
using AM = AutoMapper;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Situations {
    public class SituationMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, SituationDto>().MapFromDataRow();
            CreateMap<SituationDto, SituationRecord>();            
        }
    }
}
