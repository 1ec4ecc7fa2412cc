/*
 * Exposes a settable VmsMessageParameters object and declares no execution method of its own.
 */
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public interface IVmsMessageSelect
    {        
        VmsMessageParameters Parameters { get; set; }
    }
}
