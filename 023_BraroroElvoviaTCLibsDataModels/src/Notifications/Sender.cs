/*
 * Serializable sender with an integer id, a description and a SenderType.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    [Serializable]
    public class Sender
    {
        public Int32 Id { get; set; }
        public String Description { get; set; }
        public SenderType Type { get; set; }
    }
}
