/*
 * Looks up a UtopiaLineeRif by its line code string.
 */
namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public interface ILineRepository
    {
        UtopiaLineeRif GetByCode(string lineCode);
    }
}
