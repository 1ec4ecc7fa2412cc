/*
 * Registers the maps that turn rows from the dynamic content select into SDynamicContentDto, and
 * those DTOs into SDynamicContent models, the path SelectSourceVms relies on.
 */
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.DynamicContent
{
    /// <summary>
    /// DynamicContent mappings.
    /// </summary>
    public class DynamicContentMappings : MapperConfigBase
    {
        /// <inheritdoc />
        protected override void OnRegisterMappings()
        {
            CreateMap<dto.SDynamicContentDto, SDynamicContent>();


            CreateMap<DataRow, dto.SDynamicContentDto>().MapFromDataRow(true);
        }
    }
}
