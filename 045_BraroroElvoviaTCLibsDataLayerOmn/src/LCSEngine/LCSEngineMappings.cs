/*
 * Maps data rows to LCSSystemParameter so that query results from LCSGetSystemParameter can become
 * typed objects.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.LCSEngine
{
    public class LCSEngineMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, LCSSystemParameter>()
                .MapFromDataRow(true);
        }
    }
}
