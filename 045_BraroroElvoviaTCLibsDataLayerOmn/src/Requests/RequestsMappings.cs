/*
 * Registers AutoMapper maps that build RequestDto and RequestIdDto from data rows and copy a
 * RequestDto into a UCRequest.
 */
using System.Data;
using AutoMapper;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels.Requests;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests
{
    public class RequestsMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            this.CreateMap<DataRow, RequestDto>().MapFromDataRow(true);
            this.CreateMap<DataRow, RequestIdDto>().MapFromDataRow(true);
            // Command is ignored here because RequestsProvider builds it from the grouped rows
            // after mapping.
            this.CreateMap<RequestDto, UCRequest>()
                .ForMember(
                    d => d.Command,
                    o => o.Ignore());
        }
    }
}
