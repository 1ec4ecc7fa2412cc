using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    /// <summary>
    /// IQuery to select nearest TLC to given positon.
    /// </summary>
    public interface INearestTLCSelect : IQuery<Tlc>
    {
        /// <summary>
        /// Gets or sets latitude of position.
        /// </summary>
        double Latitude { get; set; }
        /// <summary>
        /// Gets or sets longitude of position.
        /// </summary>
        double Longitude { get; set; }

        /// <summary>
        /// Gets or sets number of TLC to return.
        /// </summary>
        int? Total { get; set; }
    }
}
