/*
 * Serializable collection of SituationMessage items built on MessageCollectionBase. It can be
 * created empty, from a sequence, or from one message.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    [Serializable]
    public class SituationCollection : MessageCollectionBase<SituationMessage>
    {
        public SituationCollection()
        {
        }

        public SituationCollection(IEnumerable<SituationMessage> situationMessages)
            : base(situationMessages)
        {
        }

        /// <summary>
        /// Wraps the single message in a one-element array for the base constructor.
        /// </summary>
        public SituationCollection(SituationMessage situationMessage)
            : base(new[] {situationMessage})
        {
        }
    }
}
