namespace PedestrianEvent
{
    using System.Collections.Generic;

    using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;

    /// <summary>
    /// Interface Class of PedestrianAgent.
    /// </summary>
    public interface IPedestrianAgent
    {
        /// <summary>
        /// Selects the specified color.
        /// </summary>
        /// <param name="color">The value of color.</param>
        /// <returns>selects parent color dto.</returns>
        IEnumerable<ParentColorDto> Select(int color);

        /// <summary>
        /// Get lat and long coordinates by controllerId.
        /// </summary>
        /// <param name="controllerId">The value of controllerId.</param>
        /// <returns>selects lat and long.</returns>
        IEnumerable<IntersectionDto> SelectIntersection(long controllerId);

        /// <summary>
        /// Get Intersection and SignalGroupTypeValue.
        /// </summary>
        /// <param name="controllerId">The value of Unique ID of the controller.</param>
        /// <param name="progressId">The value of Unique ID of the progress.</param>
        /// <returns>Returns Intersection and SignalGroupTypeValue.</returns>
        IEnumerable<SignalGroupTypeDto> SelectSignalGroupType(long controllerId, long progressId);
    }
}
