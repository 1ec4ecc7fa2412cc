/*
 * Describes one command type and the parameters it accepts; the parameter list starts empty rather
 * than null.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Controller
{
    public class SupportedCommand
    {
        public string CommandType { get; set; }

        public List<SupportedCommandParameter> SupportedCommandParameters { get; set; } =
            new List<SupportedCommandParameter>();
    }
}
