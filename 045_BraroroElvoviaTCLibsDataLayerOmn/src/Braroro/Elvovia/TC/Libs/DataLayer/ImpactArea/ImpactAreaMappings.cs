/*
 * Supplies the mapping configuration that turns database DataRow objects into ImpactedAreaDto
 * instances through the project's MapFromDataRow extension.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ImpactArea;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ImpactArea
{
    public class ImpactAreaMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            #region Inbound Data Contract

            CreateMap<DataRow, ImpactedAreaDto>()
                .MapFromDataRow();
            #endregion
        }
    }
}
