/*
 * Registers AutoMapper maps that turn DataRow objects into EventConfigurationEntryDataModel and
 * EventPathConfigurationEntryDataModel through the MapFromDataRow extension, when the base asks
 * for mappings.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataLayer.EventPathSolver;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
    public class EventPathMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, EventConfigurationEntryDataModel>().MapFromDataRow();
            CreateMap<DataRow, EventPathConfigurationEntryDataModel>().MapFromDataRow();
        }
    }
}
