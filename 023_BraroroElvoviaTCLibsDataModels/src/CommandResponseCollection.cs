/*
 * Message collection of command responses. Both constructors pass straight through to
 * MessageCollectionBase.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Collection of responses
    /// </summary>
    [DataContract]
    [CollectionDataContract(ItemName = nameof(CommandResponse), IsReference = true)]
    [Serializable]
    public class CommandResponseCollection : MessageCollectionBase<CommandResponse>
    {
        public CommandResponseCollection()
        {
        }
        public CommandResponseCollection(IEnumerable<CommandResponse> items) : base(items)
        {
        }
    }
}
