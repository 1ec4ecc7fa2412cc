/*
 * Message collection of commands. The empty constructor and the items constructor both defer
 * entirely to MessageCollectionBase.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Collection of Commands
    /// </summary>
    [DataContract]
    [CollectionDataContract(ItemName = nameof(Command), IsReference = true)]
    [Serializable]
    public class CommandCollection : MessageCollectionBase<Command>
    {
        public CommandCollection()
        {
        }

        public CommandCollection(IEnumerable<Command> items) : base(items)
        {
        }
    }
}
