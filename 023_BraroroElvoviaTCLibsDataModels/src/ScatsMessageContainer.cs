/*
 * Carries an opaque byte array in Data as an IMessage; the constructor stores the given array
 * reference without copying or checking it.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    [Serializable]
    public class ScatsMessageContainer : IMessage
    {
        public byte[] Data { get; set; }

        public ScatsMessageContainer(byte[] data)
        {
            this.Data = data;
        }

        public ScatsMessageContainer()
        {
        }
    }
}
