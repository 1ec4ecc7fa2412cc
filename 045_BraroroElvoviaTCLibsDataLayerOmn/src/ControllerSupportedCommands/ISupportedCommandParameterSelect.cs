/*
 * Query contract for SupportedCommandParametersDto rows, with an integer CommandID as its input.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ControllerSupportedCommands
{
    public interface ISupportedCommandParameterSelect
        : IQuery<SupportedCommandParametersDto>
    {
        int CommandID { get; set; }
    }
}
