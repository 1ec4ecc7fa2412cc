using System;
using System.Data;
using System.Globalization;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Mapping
{
    /// <summary>
    /// Maps a row of the measure query (strt, fsnd, cdat, speed, reliability, street_tomtom,
    /// from_node_tomtom) to a reading; the key is left for the store to generate.
    /// </summary>
    public class MeasureMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, TomTomMeasure>()
                .ForMember(m => m.Guid, opt => opt.Ignore())
                .ForMember(m => m.IsSent, opt => opt.Ignore())
                .ForMember(m => m.Strt, opt => opt.MapFrom(r => Convert.ToString(r["strt"], CultureInfo.InvariantCulture)))
                .ForMember(m => m.Fsnd, opt => opt.MapFrom(r => Convert.ToString(r["fsnd"], CultureInfo.InvariantCulture)))
                .ForMember(m => m.MeasureTime, opt => opt.MapFrom(r => (DateTime)r["cdat"]))
                .ForMember(m => m.Speed, opt => opt.MapFrom(r => Convert.ToDouble(r["speed"], CultureInfo.InvariantCulture)))
                .ForMember(m => m.Reliability, opt => opt.MapFrom(r => Convert.ToDouble(r["reliability"], CultureInfo.InvariantCulture)))
                .ForMember(m => m.StreetTomTom, opt => opt.MapFrom(r => Convert.ToString(r["street_tomtom"], CultureInfo.InvariantCulture)))
                .ForMember(m => m.FromNodeTomTom, opt => opt.MapFrom(r => Convert.ToString(r["from_node_tomtom"], CultureInfo.InvariantCulture)));
        }
    }
}
