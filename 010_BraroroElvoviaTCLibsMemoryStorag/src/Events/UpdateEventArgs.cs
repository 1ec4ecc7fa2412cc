using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage.Events
{
    [Serializable]
    public class UpdateEventArgs : MemoryStorageEventArgs
    {
        public UpdateEventArgs() { }
        public UpdateEventArgs(UpdateAction action, string key)
        {
            Action = action;
            Key = key ?? throw new ArgumentNullException(nameof(key));
        }

        /// <summary>
        /// A single id becomes a one-element Ids array; a null id throws.
        /// </summary>
        public UpdateEventArgs(UpdateAction action, string key, string id) : this(action, key)
        {
            Ids = new[] { id ?? throw new ArgumentNullException(nameof(id)) };
        }

        public UpdateEventArgs(UpdateAction action, string key, IEnumerable<string> ids) : this(action, key)
        {
            // The ids are copied into an array at construction, so later changes to the source
            // collection do not affect the event.
            var array = ids?.ToArray();
            Ids = array ?? throw new ArgumentNullException(nameof(ids));
        }

        /// <summary>
        /// The entity key that has been updated
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// The action that was performed on the data
        /// Set or Delete
        /// </summary>
        public UpdateAction Action { get; set; }
        /// <summary>
        /// List of ID to delete, this field is valid only if Action == Delete
        /// </summary>
        public string[] Ids { get; set; }

        public override string ToString()
        {
            return $"{base.ToString()} => {Action} : {Key} [ {(Ids != null ? string.Join(" | ", Ids) : "")} ]";
        }
    }
}
