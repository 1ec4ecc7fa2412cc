/*
 * Returns supported commands for a guid; unlike ISupportedCommandsProvider, it offers no parameter
 * or value lookups.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Controller;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ControllerSupportedCommands
{
    public interface ISupportedCommandsAgent
    {
        IEnumerable<SupportedCommand> Select(string guid);
    }
}
