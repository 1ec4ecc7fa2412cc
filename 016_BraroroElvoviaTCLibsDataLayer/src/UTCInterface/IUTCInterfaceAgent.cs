/*
 * Declares reads of plan and signal group information, a plan update that reports success as a
 * bool, and a read of update results. The last two both take the UpdatePlanDto type.
 */
using Braroro.Elvovia.TC.Libs.DataModels.UTCInterface;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UTCInterface
{
    public interface IUTCInterfaceAgent
    {
        IReadOnlyList<PlanInfo> SelectPlanInfos();
        IReadOnlyList<SignalGroupInfo> SelectSignalGroupInfos();
        bool UpdatePlan(UpdatePlanDto planData);
        IReadOnlyList<UpdatePlanDtoResult> SelectUpdatePlan(UpdatePlanDto updatePlanDto);
    }
}
