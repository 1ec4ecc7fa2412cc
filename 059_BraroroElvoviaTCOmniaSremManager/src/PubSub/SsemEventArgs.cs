/*
 * Event arguments carrying a received SSEM message.
 */
using Braroro.Ccam.Etsi.Ts103;
using Braroro.Elvovia.TC.Libs.PubSub;

namespace Braroro.Elvovia.TC.Omnia.SremManager.PubSub
{
    public class SsemEventArgs : MessageBaseEventArgs<SSEM> { }
}
