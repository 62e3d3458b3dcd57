using System.Collections.Generic;

namespace Pelrivex.BatchJobDesigner.Lib
{
    /// <summary>
    /// A LinkedList whose nodes are selected by their item, so callers can insert next to,
    /// replace or walk from an item without holding its node.
    /// </summary>
    public class SelectableLinkedList<T> : LinkedList<T>
    {
        public LinkedListNode<T> this[T item]
        {
            get { return Find(item); }
        }

        public void AddAfter(T reference, T item)
        {
            AddAfter(this[reference], item);
        }

        public void AddBefore(T reference, T item)
        {
            AddBefore(this[reference], item);
        }

        /// <summary>
        /// The new item takes the old one's place.
        /// </summary>
        public void Replace(T old, T item)
        {
            AddAfter(old, item);
            Remove(old);
        }
    }
}
