namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.OPCUAElectronicSignsServer
{
    using System.Data;
    using System.Xml.Serialization;
    using AutoMapper;
    using Braroro.Elvovia.Libs.Serialization;
    using Braroro.Elvovia.TC.Libs.DataModels.ProfilerManager;
    using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
    using Braroro.Elvovia.TC.Libs.DataModels.OPCUAElectronicSignsServer;

    /// <summary>
    /// Declares the mappings for the electronic signs server data layer.
    /// </summary>
    public class OPCUAElectronicSignsServerMappings : MapperConfigBase
    {
        /// <inheritdoc />
        protected override void OnRegisterMappings()
        {
            // from data base reading
            this.CreateMap<DataRow, ElectronicSignMudulesDTO>()
                   .MapFromDataRow(true);

            // to entities
            this.CreateMap<ElectronicSignMudulesDTO, ElectronicSignMudules>();
            // The reverse map lets entities be turned back into rows of the DTO shape. The DataRow
            // map above fills the DTO from query result columns, so column names must match the
            // DTO properties.
            this.CreateMap<ElectronicSignMudules, ElectronicSignMudulesDTO>();
        }
    }
}
