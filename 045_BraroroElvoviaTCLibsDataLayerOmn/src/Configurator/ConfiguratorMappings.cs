/*
 * Registers the mapping rules that let the configurator query and provider turn result rows into
 * ConfiguratorDto values, and turn those DTOs back into rows.
 */
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Configurator
{
    public class ConfiguratorMappings : MapperConfigBase
    {
        /// <summary>
        /// Register mappings to use with AutoMapper mapping engine
        /// </summary>
        protected override void OnRegisterMappings()
        {
            #region ConfiguratorDto -> DataRow
            CreateMap<ConfiguratorDto, System.Data.DataRow>()
                .MapToDataRow();
            #endregion ConfiguratorDto -> DataRow

            #region DataRow -> ConfiguratorDto
            CreateMap<System.Data.DataRow, ConfiguratorDto>()
                .MapFromDataRow(true);
            // A plain string can also be mapped into a DTO by copying the whole string into
            // Parameter.
            CreateMap<string, ConfiguratorDto>()
                .ForMember(m => m.Parameter, opt => opt.MapFrom(src => src));
            #endregion DataRow -> ConfiguratorDto
        }
    }
}
