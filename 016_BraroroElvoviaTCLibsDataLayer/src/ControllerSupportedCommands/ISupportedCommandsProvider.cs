/*
 * Data source for a guid's supported commands, their parameters by command id, and a parameter's
 * values by parameter id, name and range.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Controller;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ControllerSupportedCommands
{
    public interface ISupportedCommandsProvider
    {
        List<SupportedCommand> Select(string guid);

        List<SupportedCommandParameter> SelectParameters(int commandId, string guid);

        List<SupportedValue> SelectValues(string guid, int parameterId, string paramName, string paramRange);
    }
}
