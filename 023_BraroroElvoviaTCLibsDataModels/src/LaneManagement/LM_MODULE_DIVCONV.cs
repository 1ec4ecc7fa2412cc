/*
 * Links a module to a target module; Type is a boolean flag, not a numeric type id.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.LaneManagement
{
    public class LM_MODULE_DIVCONV
    {
        public Int32 DivConvId { get; set; }
        public Int32 ModuleId { get; set; }
        public Boolean Type { get; set; }
        public int TargetModuleId { get; set; }
    }
}
