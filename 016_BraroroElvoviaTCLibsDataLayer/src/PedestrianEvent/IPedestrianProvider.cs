/*
 * Declares three parameterless reads, of parent colors, intersections and signal group types, each
 * yielding a sequence of DTOs.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.PedestrianEvent
{
    public interface IPedestrianProvider
    {
        public IEnumerable<ParentColorDto> Select();

        public IEnumerable<IntersectionDto> SelectIntersection();

        public IEnumerable<SignalGroupTypeDto> SelectSignalGroupType();
    }
}
