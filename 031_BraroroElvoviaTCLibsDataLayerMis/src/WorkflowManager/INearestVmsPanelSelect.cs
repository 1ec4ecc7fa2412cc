/*
 * Extends IQuery<VmsPanel> with a latitude and longitude point and an optional integer Total as
 * inputs.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.WorkflowManager
{
    public interface INearestVmsPanelSelect : IQuery<VmsPanel>
    {
        double Latitude { get; set; }
        double Longitude { get; set; }
        int? Total { get; set; }
    }
}
