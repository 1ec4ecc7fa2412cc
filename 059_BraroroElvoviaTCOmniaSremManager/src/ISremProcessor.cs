/*
 * Takes one SREM and returns an SremProcessingResult from Process.
 */
using Braroro.Ccam.Etsi.Ts103;
using braroro.elvovia.its.etsi.ts;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public interface ISremProcessor
    {
        SremProcessingResult Process(SREM srem);
    }
}
