/*
 * Base for message types that wrap a List<T> and expose it through an indexer, AddRange and
 * enumeration.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    [Serializable]
    public abstract class MessageCollectionBase<T> : IMessage, IEnumerable<T>
    {
        /// <summary>
        /// Leaves Items null, so Items must be assigned before the indexer or AddRange can be used.
        /// </summary>
        protected MessageCollectionBase()
        {
        }

        protected MessageCollectionBase(IEnumerable<T> items)
        {
            // Copies the given sequence into a new list, so later changes to the caller's
            // collection do not show up here; a null sequence throws.
            this.Items = new List<T>(items ?? throw new ArgumentNullException(nameof(items)));
        }

        /// <summary>
        /// A null item throws before the one-element list is built and handed to the sequence
        /// constructor.
        /// </summary>
        protected MessageCollectionBase(T item)
            : this(new List<T> { item ?? throw new ArgumentNullException(nameof(item)) })
        {
        }

        public T this[int i]
        {
            get => this.Items[i];
            set => this.Items[i] = value;
        }

        public List<T> Items { get; set; }

        public void AddRange(IEnumerable<T> items)
        {
            this.Items.AddRange(items);
        }

        public IEnumerator<T> GetEnumerator() => this.Items?.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.Items?.GetEnumerator();
    }
}
