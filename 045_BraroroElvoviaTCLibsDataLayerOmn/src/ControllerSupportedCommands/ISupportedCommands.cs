using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ControllerSupportedCommands
{
    /// <summary>
    ///     interface for getting a listof supported controller commands by id
    /// </summary>
    public interface ISupportedCommands
        : IQuery<SupportedCommandsDto>
    {
        /// <summary>
        ///     get the supported command for a device guid
        /// </summary>
        /// <returns></returns>
        List<SupportedCommandsDto> GetSupportedCommands(string guid);
    }
}
