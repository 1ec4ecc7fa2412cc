/*
 * Pairs a name with a growable list of byte-array messages.
 */
namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    using System.Collections.Generic;

    internal class MailBox
    {
        public string Name { get; set; }

        public List<byte[]> Mail { get; set; } = new List<byte[]>();
    }
}
