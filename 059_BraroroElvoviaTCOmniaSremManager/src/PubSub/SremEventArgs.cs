/*
 * Event arguments that carry a decoded SREM through the pub/sub layer, adding nothing to the base
 * message arguments.
 */
using Braroro.Ccam.Etsi.Ts103;
using braroro.elvovia.its.etsi.ts;
using Braroro.Elvovia.TC.Libs.PubSub;

namespace Braroro.Elvovia.TC.Omnia.SremManager.PubSub
{
    public class SremEventArgs: MessageBaseEventArgs<SREM>
    {
    }
}
