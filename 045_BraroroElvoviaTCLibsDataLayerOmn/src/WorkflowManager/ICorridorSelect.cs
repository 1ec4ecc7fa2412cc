/*
 * Query contract for CorridorSelectDto rows, filtered by the integer panel id that the caller sets
 * through PanelId.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public interface ICorridorSelect : IQuery<CorridorSelectDto>
    {
        /// <summary>
        /// Gets or sets panel Id.
        /// </summary>
        int PanelId { get; set; }
    }
}
