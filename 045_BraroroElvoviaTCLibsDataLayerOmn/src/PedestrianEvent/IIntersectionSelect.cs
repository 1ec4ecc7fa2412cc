using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.PedestrianEvent
{
    /// <summary>
    /// The select interface for controller intersection select.
    /// </summary>
    public interface IIntersectionSelect : IQuery<IntersectionDto>
    {
        /// <summary>
        /// Gets or sets controller id.
        /// </summary>
        long ControllerId { get; set; }
    }
}
