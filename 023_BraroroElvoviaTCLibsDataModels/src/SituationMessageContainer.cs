/*
 * Carries an opaque byte array in Data as an IMessage; the constructor stores the array reference
 * as given.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    [Serializable]
    public class SituationMessageContainer : IMessage
    {
        public byte[] Data { get; set; }

        public SituationMessageContainer(byte[] data)
        {
            this.Data = data;
        }

        public SituationMessageContainer()
        {
        }
    }
}
