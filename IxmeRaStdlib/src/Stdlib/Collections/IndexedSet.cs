namespace IxmeRa.Stdlib.Collections
{
    /// <summary>
    /// An IndexedList that holds each item at most once: adding or inserting an item it already
    /// holds (by Equals) leaves the set unchanged.
    /// </summary>
    public class IndexedSet<T> : IndexedList<T>
    {
        public IndexedSet()
        {
        }

        /// <summary>
        /// False, with nothing inserted, when the set already holds item.
        /// </summary>
        protected override bool InsertInternal(T item, int i)
        {
            if (Contains(item))
                return false;
            return base.InsertInternal(item, i);
        }
    }
}
