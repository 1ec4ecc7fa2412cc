/*
 * Names three datum kinds: reserved, occupied and total.
 */
namespace Omnia.Server.Controllers.V3
{
    public enum DatumKey
    {
        Reserved,
        Occupied,
        Total,
    }
}
