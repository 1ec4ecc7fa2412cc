using Braroro.Ccam.Etsi.Ts103;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public interface ISremProcessor
    {
        /// <summary>
        /// Processes one request into its result; called once per SREM.
        /// </summary>
        SremProcessingResult Process(SREM srem);
    }
}
