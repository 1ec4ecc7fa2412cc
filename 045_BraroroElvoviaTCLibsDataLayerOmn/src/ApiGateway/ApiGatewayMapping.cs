/*
 * Registers a mapping that builds VehicleLinkedObjects from a DataRow, so query result rows can
 * become model objects through the shared mapper.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ApiGateway
{
    using System.Data;

    using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
    using Braroro.Elvovia.TC.Libs.DataModels.ApiGateway;

    public class ApiGatewayMapping : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            this.CreateMap<DataRow, VehicleLinkedObjects>()
                .MapFromDataRow(true);
        }
    }
}
