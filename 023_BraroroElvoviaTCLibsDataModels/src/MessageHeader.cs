/*
 * Version and SubVersion numbers carried at the head of each Message.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    [Serializable]
    public class MessageHeader
    {
        public int Version { get; set; }

        public int SubVersion { get; set; }
    }
}
