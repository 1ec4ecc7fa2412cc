/*
 * Registers AutoMapper maps that build the three pedestrian event dtos from the DataRow results of
 * the Omnia select queries.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.PedestrianEvent
{
    /// <inheritdoc />
    public class PedestrianEventMapping : MapperConfigBase
    {
        /// <inheritdoc />
        protected override void OnRegisterMappings()
        {
           
            CreateMap<DataRow, ParentColorDto>().MapFromDataRow();
            CreateMap<DataRow, IntersectionDto>().MapFromDataRow();
            CreateMap<DataRow, SignalGroupTypeDto>().MapFromDataRow();
        }
    }
}
