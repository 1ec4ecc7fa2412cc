using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ControllerPlans
{
    /// <summary>
    ///     ControllerPlanSelect to select last control plan for each plan progress id.
    /// </summary>
    public interface IControllerPlanSelect
        : IQuery<ControllerPlanDto>
    {
        /// <summary>
        /// tuple of planProgressId and control id 
        /// </summary>
        List<Tuple<int, int>> planProgressIdAndControllerId { get; set; }
    }
}
