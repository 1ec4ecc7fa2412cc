namespace PedestrianEvent
{
    using System.Collections.Generic;

    using Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent;

    /// <summary>
    /// Interface class for IPedestrianProvider.
    /// </summary>
    public interface IPedestrianProvider
    { /// <summary>
      /// Select the Color.
      /// </summary>
      /// <param name="color">The value of color.</param>
      /// <returns>IEnumrable of ParentColorDto.</returns>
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
        /// <param name="controllerId">The value of controllerId.</param>
        /// <param name="progressId">The value of progressId.</param>
        /// <returns>Returns Intersection and SignalGroupTypeValue.</returns>
        IEnumerable<SignalGroupTypeDto> SelectSignalGroupType(long controllerId, long progressId);
    }
}
