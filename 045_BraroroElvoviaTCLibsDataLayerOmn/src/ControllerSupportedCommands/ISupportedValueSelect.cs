/*
 * Query contract for SupportedValuesDto rows that takes a GuId string and an integer ParameterID
 * as inputs.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ControllerSupportedCommands
{
    public interface ISupportedValueSelect
        : IQuery<SupportedValuesDto>
    {
        string GuId { get; set; }
        int ParameterID { get; set; }

        
    }
}
