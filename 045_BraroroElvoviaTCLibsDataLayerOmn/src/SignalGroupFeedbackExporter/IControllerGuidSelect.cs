/*
 * Query contract for ControllerGuidDto rows, filtered by a controller id of type long.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.SignalGroupFeedbackExporter
{
    public interface IControllerGuidSelect : IQuery<ControllerGuidDto>
    {
        long ControllerId { get; set; }
    }
}
