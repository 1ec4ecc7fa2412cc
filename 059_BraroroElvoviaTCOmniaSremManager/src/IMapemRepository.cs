/*
 * Retrieves the MAPEM for an intersection, keyed by a long ID.
 */
using Braroro.Ccam.Etsi.Ts103;
using braroro.elvovia.its.etsi.ts;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public interface IMapemRepository
    {
        MAPEM GetByIntersectionId(long intersectionId);
    }
}
