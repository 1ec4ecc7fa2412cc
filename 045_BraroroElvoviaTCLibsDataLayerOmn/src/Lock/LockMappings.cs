/*
 * Defines the data row mappings for lock rows and intersection description rows, which the lock
 * queries use to build typed results.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Lock;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    public class LockMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, LockDto>()
                .MapFromDataRow(true);
            CreateMap<DataRow,DescriptionControllerDto>()
               .MapFromDataRow(true);
        }
    }
}
