/*
 * Finds a UtopiaLink from a signal group and intersection code pair.
 */
namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public interface ILinkRepository
    {
        UtopiaLink Get(double signalGroupId, double intersectionCode);
    }
}
