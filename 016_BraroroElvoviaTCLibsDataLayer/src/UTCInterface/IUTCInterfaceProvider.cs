/*
 * Has the same four operations as IUTCInterfaceAgent. Plan and signal group reads return read-only
 * lists. UpdatePlan returns a bool, and SelectUpdatePlan returns results for a given
 * UpdatePlanDto.
 */
using Braroro.Elvovia.TC.Libs.DataModels.UTCInterface;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UTCInterface
{
    public interface IUTCInterfaceProvider
    {
        IReadOnlyList<PlanInfo> SelectPlanInfos();
        IReadOnlyList<SignalGroupInfo> SelectSignalGroupInfos();
        bool UpdatePlan(UpdatePlanDto planData);
        IReadOnlyList<UpdatePlanDtoResult> SelectUpdatePlan(UpdatePlanDto updatePlanDto);
    }
}
