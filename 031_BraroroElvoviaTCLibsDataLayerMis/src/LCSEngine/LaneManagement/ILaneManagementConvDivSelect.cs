/*
 * Query contract for LM_MODULE_DIVCONV rows. ModuleId is nullable, so it can be left unset.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;
using Braroro.Elvovia.TC.Libs.DataModels.LaneManagement;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public interface ILaneManagementConvDivSelect : IQuery<LM_MODULE_DIVCONV>
    {
        int? ModuleId { get; set; }

    }
}
