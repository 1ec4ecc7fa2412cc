/*
 * Query contract that returns UpdatePlanDtoResult from the inputs of a plan update: controller and
 * plan ids, mode, type, cycle settings and a stages table.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.UTCInterface;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.UTCInterface
{
    /// <summary>
    /// Select query of parameters of update plan method.
    /// </summary>
    public interface ISelectUpdatePlan : IQuery<UpdatePlanDtoResult>
    {
        string ControllerGUID { get; set; }
        string PlanGUID { get; set; }
        string PlanMode { get; set; }
        string PlanType { get; set; }
        string CycleLength { get; set; }
        string CycleOffset { get; set; }
        string MaxDynamic { get; set; }
        string Customizable { get; set; }
        /// <summary>
        /// Stages is a System.Data DataTable, while every other input is a string, including
        /// CycleLength and CycleOffset.
        /// </summary>
        DataTable Stages { get; set; }
    }
}
