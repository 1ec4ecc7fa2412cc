/*
 * Query contract for SupportedCommandsDto rows keyed by the GuId string; with no access modifier
 * it is internal.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ControllerSupportedCommands
{
    interface ISupportedCommandSelect
        : IQuery<SupportedCommandsDto>
    {
        string GuId { get; set; }
    }
}
