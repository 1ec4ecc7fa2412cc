/*
 * Registers a DataRow-to-TunnelAlarm mapping, which gives the mapper a way to build TunnelAlarm
 * objects from query result rows.
 */
using Braroro.Elvovia.TC.Libs.DataModels.WonderwareAdapter;
using System.Data;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WonderwareAdapter
{
    public class WonderwareAdapterMapping : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, TunnelAlarm>().MapFromDataRow(true);
        }
    }
}
