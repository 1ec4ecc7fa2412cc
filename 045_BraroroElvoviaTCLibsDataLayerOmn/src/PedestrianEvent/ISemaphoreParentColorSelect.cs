using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.PedestrianEvent
{
    /// <summary>
    /// Query for the parent colours of semaphores.
    /// </summary>
    public interface ISemaphoreParentColorSelect : IQuery<ParentColorDto>
    {
    }
}
